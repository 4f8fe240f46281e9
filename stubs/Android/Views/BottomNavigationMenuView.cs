// Stand-in for the support library's Android.Support.Design.Internal.BottomNavigationMenuView: the row of item views in the bar, as tall as its layout parameters say.
using System;
using Android.Animation;
using Android.Runtime;
using Android.Views;

namespace Android.Support.Design.Internal
{
    public class BottomNavigationMenuView : ViewGroup
    {
        internal BottomNavigationMenuView()
        {
            LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            LayoutTransition = new LayoutTransition();
        }

        protected BottomNavigationMenuView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool ShiftingMode { get; set; }
    }
}
