// Stand-in for WindowsAzure.Messaging: registrations kept in memory per hub path; the same handle keeps its registration id.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Content;

namespace WindowsAzure.Messaging
{
    public class NotificationHub
    {
        static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, Registration>> hubs = new ConcurrentDictionary<string, ConcurrentDictionary<string, Registration>>();

        readonly string path;

        /// <summary>
        /// The connection string and context are ignored and registrations stay in this process,
        /// where the real hub uses the connection string to register with the service.
        /// </summary>
        public NotificationHub(string notificationHubPath, string connectionString, Context context)
        {
            path = notificationHubPath;
        }

        public Registration Register(string pnsHandle, params string[] tags)
        {
            var registrations = hubs.GetOrAdd(path, _ => new ConcurrentDictionary<string, Registration>());
            return registrations.GetOrAdd(pnsHandle, handle => new Registration(Guid.NewGuid().ToString("N"), handle, tags));
        }

        public static IReadOnlyCollection<Registration> RegistrationsOf(string notificationHubPath)
        {
            return hubs.TryGetValue(notificationHubPath, out var registrations) ? (IReadOnlyCollection<Registration>)registrations.Values : Array.Empty<Registration>();
        }
    }

    public class Registration
    {
        public Registration(string registrationId, string pnsHandle, string[] tags)
        {
            RegistrationId = registrationId;
            PNSHandle = pnsHandle;
            Tags = tags;
        }

        public string RegistrationId { get; }
        public string PNSHandle { get; }
        public string[] Tags { get; }
    }
}
