// Stand-in for Mono.Android's Android.Animation.LayoutTransition: set on a view group, its layout changes are animated.
namespace Android.Animation
{
    public class LayoutTransition : Java.Lang.Object
    {
        public LayoutTransition()
        {
        }
    }
}
