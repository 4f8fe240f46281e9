// Stand-in for Mono.Android's Android.Graphics.Typeface: a font family in a style.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        readonly string familyName;

        Typeface(string familyName, TypefaceStyle style)
        {
            this.familyName = familyName;
            Style = style;
        }

        protected Typeface(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public TypefaceStyle Style { get; }

        /// <summary>
        /// Keeps any name as given, where Android uses its default family for an unknown one.
        /// </summary>
        public static Typeface Create(string familyName, TypefaceStyle style)
        {
            return new Typeface(familyName, style);
        }

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            return new Typeface(family?.familyName, style);
        }
    }
}
