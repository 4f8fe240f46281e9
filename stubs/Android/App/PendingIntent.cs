// Stand-in for Android's PendingIntent: Send() starts the intent's activity with its extras, as a tap on the notification does. As on Android, asking again for the same request code and activity while one is unused hands back that one, with its old extras unless UpdateCurrent is given; a OneShot one is spent once sent.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        OneShot = 0x40000000
    }

    public sealed class PendingIntent
    {
        static readonly Dictionary<(int, Type), PendingIntent> unused = new Dictionary<(int, Type), PendingIntent>();

        readonly Context context;
        readonly (int, Type) key;
        readonly PendingIntentFlags flags;
        Intent intent;

        PendingIntent(Context context, (int, Type) key, Intent intent, PendingIntentFlags flags)
        {
            this.context = context;
            this.key = key;
            this.intent = intent;
            this.flags = flags;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (unused)
            {
                var key = (requestCode, intent.Component);
                if (unused.TryGetValue(key, out var existing))
                {
                    if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
                        existing.intent = intent;
                    return existing;
                }
                return unused[key] = new PendingIntent(context, key, intent, flags);
            }
        }

        public void Send()
        {
            lock (unused)
            {
                if (flags.HasFlag(PendingIntentFlags.OneShot))
                    unused.Remove(key);
            }
            context.StartActivity(intent);
        }
    }
}
