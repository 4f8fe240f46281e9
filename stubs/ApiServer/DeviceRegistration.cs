// Stand-in for the app's backend: a device registered for a patron's push notifications.
namespace ApiServer
{
    public class DeviceRegistration
    {
        public string PatronId { get; set; }
        public string DeviceToken { get; set; }
        public string Platform { get; set; }
    }
}
