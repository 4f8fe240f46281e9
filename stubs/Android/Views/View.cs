// Stand-in for Mono.Android's Android.Views.View: a view's visibility, layout parameters and background, kept as it is set.
using System;
using Android.Runtime;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        internal View()
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ViewStates Visibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public int BackgroundResource { get; private set; }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }
    }
}
