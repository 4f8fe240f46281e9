// Stand-in for the Java class BottomNavigationViewInner$MyOnNavigationItemSelectedListener: turns the pager to the selected item, after the listener set on it agrees.
using Android.Support.V4.View;
using Android.Views;
using IOnNavigationItemSelectedListener = Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener;

namespace JavaSide
{
    partial class BottomNavigationViewInner
    {
        public class MyOnNavigationItemSelectedListener : JavaObject, IOnNavigationItemSelectedListener
        {
            readonly BottomNavigationViewInner bar;
            readonly ViewPager pager;
            readonly bool smoothScroll;
            IOnNavigationItemSelectedListener listener;

            public MyOnNavigationItemSelectedListener(BottomNavigationViewInner bar, ViewPager pager, bool smoothScroll)
            {
                this.bar = bar;
                this.pager = pager;
                this.smoothScroll = smoothScroll;
            }

            public void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
            {
                this.listener = listener;
            }

            public bool OnNavigationItemSelected(IMenuItem item)
            {
                if (listener != null && !listener.OnNavigationItemSelected(item))
                    return false;
                pager.SetCurrentItem(bar.GetMenuItemPosition(item), smoothScroll);
                return true;
            }
        }
    }
}
