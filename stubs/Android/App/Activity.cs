// Stand-in for Android's Activity: created by the host with its Intent, then OnCreate.
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        public Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
        }
    }
}
