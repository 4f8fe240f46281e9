// Stand-in for Android's NotificationManager: one shade per process; a notification is posted only to an existing channel, and the same id replaces.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Service.Notification;

namespace Android.App
{
    public class NotificationManager
    {
        static readonly NotificationManager shade = new NotificationManager();

        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly SortedDictionary<int, Notification> posted = new SortedDictionary<int, Notification>();

        public static NotificationManager FromContext(Context context)
        {
            return shade;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // Here a channel with an existing id is replaced whole; Android keeps the existing
            // channel and updates only its name and description.
            lock (this)
                channels[channel.Id] = channel;
        }

        public void Notify(int id, Notification notification)
        {
            lock (this)
            {
                if (notification.ChannelId != null && channels.ContainsKey(notification.ChannelId))
                    posted[id] = notification;
            }
        }

        public StatusBarNotification[] GetActiveNotifications()
        {
            lock (this)
                return posted.Select(p => new StatusBarNotification(p.Key, p.Value)).ToArray();
        }
    }
}

namespace Android.Service.Notification
{
    public class StatusBarNotification
    {
        public StatusBarNotification(int id, Android.App.Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}
