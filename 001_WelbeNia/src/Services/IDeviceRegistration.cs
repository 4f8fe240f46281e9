/*
 * Platform hook that registers for push notifications and clears the device token.
 */
namespace WelbeNia.Services
{
    public interface IDeviceRegistration
    {
        void RegisterForNotifications();
        void ClearDeviceToken();
    }
}
