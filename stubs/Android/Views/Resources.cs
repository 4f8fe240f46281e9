// Stand-in for Mono.Android's Android.Content.Res.Resources: a context's resources, here only their display metrics.
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal Resources(DisplayMetrics metrics)
        {
            DisplayMetrics = metrics;
        }

        public DisplayMetrics DisplayMetrics { get; }
    }
}
