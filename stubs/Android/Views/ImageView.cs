// Stand-in for Mono.Android's Android.Widget.ImageView: an image view and its tint.
using System;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        internal ImageView()
        {
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ColorStateList ImageTintList { get; set; }
    }
}
