using WelbeNia.Helpers;
using WelbeNia.Models;
using Xamarin.Forms;

namespace WelbeNia.Services
{
    /// <summary>
    /// Business Logic associated with registering a device for push notifications on the backend.
    /// </summary>
    public abstract class BaseDeviceRegistration : IDeviceRegistration
    {
        /// <summary>
        /// Method that kicks off the native process of registering for notifications.
        /// </summary>
        public abstract void RegisterForNotifications();

        /// <summary>
        /// Deletes all DeviceRegistrations associated with current_device_token.
        /// </summary>
        public virtual async void ClearDeviceToken()
        {
            // Any exception is swallowed. The method is async void, so callers get no result
            // either way.
            try
            {
                var deviceToken = Settings.DeviceToken;

                // An empty or missing token sends nothing and leaves settings untouched.
                if (!string.IsNullOrEmpty(deviceToken))
                {
                    Adapter adapter = new Adapter("mobile");
                    var response = await adapter.Delete($"devicetoken/{deviceToken}");
                    // Adapter.Delete returns null on failure instead of throwing, so the token is
                    // kept unless the server removed its registrations.
                    if (response != null && response.IsSuccessStatusCode)
                        Settings.DeviceToken = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overload method that takes device token from settings.
        /// </summary>
        public void RegisterDeviceToken()
        {
            RegisterDeviceToken(Settings.DeviceToken);
        }

        /// <summary>
        /// Registers a device token with the backend for the signed in user.
        /// </summary>
        /// <param name="token">Token to register.</param>
        public async void RegisterDeviceToken(string token)
        {
            // Only signed-in users register, because the Adapter adds the bearer token only when
            // authenticated.
            if (Settings.IsAuthenticated())
            {
                Adapter adapter = new Adapter("mobile");

                // The token may be null when it comes from Settings, and it is posted as is.
                // Platform is the Xamarin.Forms platform name, for example "Android".
                var body = new
                {
                    DeviceToken = token,
                    Platform = Device.RuntimePlatform
                };

                await adapter.Post("devicetoken", body);
            }
        }
    }
}
