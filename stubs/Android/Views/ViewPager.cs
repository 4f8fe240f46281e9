// Stand-in for the support library's Android.Support.V4.View.ViewPager: its current page, and the listeners told when it turns to another; scrolling is not modelled, a turn is immediate.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        int currentItem;

        public ViewPager(Context context)
        {
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int CurrentItem
        {
            get => currentItem;
            set => SetCurrentItem(value, false);
        }

        /// <summary>
        /// smoothScroll is ignored and any index is kept; Android clamps it to the adapter's pages
        /// and does nothing without an adapter.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (item == currentItem)
                return;
            currentItem = item;
            foreach (var listener in listeners.ToArray())
                listener.OnPageSelected(item);
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener)
        {
            listeners.Add(listener);
        }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }
    }
}
