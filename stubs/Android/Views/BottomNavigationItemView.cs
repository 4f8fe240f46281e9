// Stand-in for the support library's Android.Support.Design.Internal.BottomNavigationItemView: one item of the bar, with its icon and its small and large labels.
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Internal
{
    public class BottomNavigationItemView : ViewGroup
    {
        internal BottomNavigationItemView(IMenuItem itemData)
        {
            ItemData = itemData;
            Icon = new ImageView { LayoutParameters = new MarginLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent) };
            SmallLabel = new TextView { Text = itemData.Title };
            LargeLabel = new TextView { Text = itemData.Title };
        }

        protected BottomNavigationItemView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public IMenuItem ItemData { get; }

        public bool ShiftingMode { get; set; }

        /// <summary>
        /// Android's item view keeps its icon and labels in private fields; here they are internal
        /// properties.
        /// </summary>
        internal ImageView Icon { get; }

        internal TextView SmallLabel { get; }

        internal TextView LargeLabel { get; }
    }
}
