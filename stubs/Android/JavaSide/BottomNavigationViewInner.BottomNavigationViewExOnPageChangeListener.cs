// Stand-in for the Java class BottomNavigationViewInner$BottomNavigationViewExOnPageChangeListener: selects the bar's item of the page the pager turned to.
using Android.Support.V4.View;

namespace JavaSide
{
    partial class BottomNavigationViewInner
    {
        public class BottomNavigationViewExOnPageChangeListener : JavaObject, ViewPager.IOnPageChangeListener
        {
            readonly BottomNavigationViewInner bar;

            public BottomNavigationViewExOnPageChangeListener(BottomNavigationViewInner bar)
            {
                this.bar = bar;
            }

            public void OnPageScrollStateChanged(int state)
            {
            }

            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }

            public void OnPageSelected(int position)
            {
                bar.SetCurrentItem(position);
            }
        }
    }
}
