using System.Collections.Generic;

using Android.App;
using Android.OS;

namespace WelbeNia.Droid
{
	[Activity(Label = "WelbeNia", MainLauncher = true)]
	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			global::Xamarin.Forms.Forms.Init(this, bundle);

			// The push service posts to this channel, so it must exist before a message arrives.
			var channel = new NotificationChannel("LcPushNotification", "Invitations", NotificationImportance.Default);
			NotificationManager.FromContext(this).CreateNotificationChannel(channel);

			// A notification's tap starts the activity with the PromotionId extra, which the app opens.
			var dict = new Dictionary<string, string>();
			var extras = Intent?.Extras;
			if (extras != null)
			{
				foreach (var key in extras.KeySet())
				{
					dict[key] = extras.GetString(key);
				}
			}

			LoadApplication(new App(dict));
		}
	}
}
