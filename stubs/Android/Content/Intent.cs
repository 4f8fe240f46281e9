// Stand-in for Android's Intent: an explicit intent naming an activity class, with flags and extras.
using System;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000
    }

    public class Intent
    {
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }
        public Bundle Extras { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            // Each value is copied as a string through GetString, where Android's PutExtras keeps
            // every value with its own type.
            Extras ??= new Bundle();
            foreach (var key in extras.KeySet())
                Extras.PutString(key, extras.GetString(key));
            return this;
        }
    }
}
