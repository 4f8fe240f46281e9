// Stand-in for Mono.Android's Android.Content.Res.ColorStateList: colours by view state, handed to views as it is.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        protected ColorStateList(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
