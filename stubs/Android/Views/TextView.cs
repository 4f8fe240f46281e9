// Stand-in for Mono.Android's Android.Widget.TextView: a label's text, size, typeface and colours. TextSize reads back the size as set (sp), not in pixels as Android's does.
using System;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        internal TextView()
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public string Text { get; set; }

        public float TextSize { get; set; }

        public Typeface Typeface { get; set; }

        public ColorStateList TextColors { get; private set; }

        public void SetTextColor(ColorStateList colors)
        {
            TextColors = colors;
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = Typeface.Create(tf, style);
        }
    }
}
