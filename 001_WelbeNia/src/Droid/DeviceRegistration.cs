using WelbeNia.Services;

[assembly: Xamarin.Forms.Dependency(typeof(WelbeNia.Droid.DeviceRegistration))]
namespace WelbeNia.Droid
{
	/// <summary>
	/// The push service stores the FCM token when it arrives, so registering sends that token.
	/// </summary>
	public class DeviceRegistration : BaseDeviceRegistration
	{
		public override void RegisterForNotifications()
		{
			RegisterDeviceToken();
		}
	}
}
