// Stand-in for Mono.Android's Android.Util.DisplayMetrics: the display's density (pixels per dp).
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
    }
}
