// Stand-in for Mono.Android's Android.Views.ViewGroup: a view holding child views, with its layout transition and layout parameters.
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.Runtime;

namespace Android.Views
{
    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        internal ViewGroup()
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int ChildCount => children.Count;

        public LayoutTransition LayoutTransition { get; set; }

        /// <summary>
        /// No parent is recorded or checked; Android throws if the child already has one.
        /// </summary>
        public void AddView(View child)
        {
            children.Add(child);
        }

        public View GetChildAt(int index)
        {
            // An out-of-range index throws here; Android returns null.
            return children[index];
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public int TopMargin { get; set; }
        }
    }
}
