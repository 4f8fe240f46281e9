// Stand-in for the Java class com.obdevel.bottomnavigationviewex.BottomNavigationViewInner, written from its binding's member names, signatures and comments.
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.Design.Internal;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using IOnNavigationItemSelectedListener = Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener;

namespace JavaSide
{
    partial class BottomNavigationViewInner : BottomNavigationView
    {
        MyOnNavigationItemSelectedListener pagerLink;

        public BottomNavigationViewInner(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// attrs is dropped here; the Java class passes it to its base class, which builds the menu
        /// and styles from it.
        /// </summary>
        public BottomNavigationViewInner(Context context, IAttributeSet attrs)
            : base(context)
        {
        }

        /// <summary>
        /// attrs and defStyleAttr are both dropped here; the Java class passes them to its base
        /// class.
        /// </summary>
        public BottomNavigationViewInner(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context)
        {
        }

        IEnumerable<BottomNavigationItemView> ItemViews => Enumerable.Range(0, menuView.ChildCount).Select(GetBottomNavigationItemView);

        IEnumerable<TextView> Labels => ItemViews.SelectMany(v => new[] { v.SmallLabel, v.LargeLabel });

        public static int Dp2px(Context context, float dp)
        {
            return (int) (dp * context.Resources.DisplayMetrics.Density + 0.5f);
        }

        public BottomNavigationMenuView GetBottomNavigationMenuView()
        {
            return menuView;
        }

        public int GetItemCount()
        {
            return menu.Size();
        }

        public int GetCurrentItem()
        {
            for (int i = 0; i < menu.Size(); i++)
                if (menu.GetItem(i).IsChecked)
                    return i;
            return -1;
        }

        public int GetItemHeight()
        {
            return menuView.LayoutParameters.Height;
        }

        public IOnNavigationItemSelectedListener GetOnNavigationItemSelectedListener()
        {
            return listener;
        }

        public int GetMenuItemPosition(IMenuItem item)
        {
            for (int i = 0; i < menu.Size(); i++)
                if (menu.GetItem(i) == item)
                    return i;
            return -1;
        }

        public BottomNavigationItemView GetBottomNavigationItemView(int position)
        {
            return (BottomNavigationItemView) menuView.GetChildAt(position);
        }

        public BottomNavigationItemView[] GetBottomNavigationItemViews()
        {
            return ItemViews.ToArray();
        }

        public ImageView GetIconAt(int position)
        {
            return GetBottomNavigationItemView(position).Icon;
        }

        public TextView GetSmallLabelAt(int position)
        {
            return GetBottomNavigationItemView(position).SmallLabel;
        }

        public TextView GetLargeLabelAt(int position)
        {
            return GetBottomNavigationItemView(position).LargeLabel;
        }

        public BottomNavigationViewInner SetCurrentItem(int position)
        {
            int previous = GetCurrentItem();
            if (position == previous)
                return this;
            Check(position);
            if (listener != null && !listener.OnNavigationItemSelected(menu.GetItem(position)))
                Check(previous);
            return this;
        }

        void Check(int position)
        {
            for (int i = 0; i < menu.Size(); i++)
                menu.GetItem(i).SetChecked(i == position);
        }

        public override void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
        {
            if (pagerLink != null)
                pagerLink.SetOnNavigationItemSelectedListener(listener);
            else
                base.SetOnNavigationItemSelectedListener(listener);
        }

        public BottomNavigationViewInner EnableAnimation(bool enable)
        {
            menuView.LayoutTransition = enable ? new LayoutTransition() : null;
            return this;
        }

        public BottomNavigationViewInner EnableShiftingMode(bool enable)
        {
            menuView.ShiftingMode = enable;
            return this;
        }

        public BottomNavigationViewInner EnableItemShiftingMode(bool enable)
        {
            foreach (var itemView in ItemViews)
                itemView.ShiftingMode = enable;
            return this;
        }

        public BottomNavigationViewInner EnableShiftingMode(int position, bool enable)
        {
            GetBottomNavigationItemView(position).ShiftingMode = enable;
            return this;
        }

        public BottomNavigationViewInner ClearIconTintColor()
        {
            foreach (var itemView in ItemViews)
                itemView.Icon.ImageTintList = null;
            return this;
        }

        public BottomNavigationViewInner SetIconTintList(int position, ColorStateList tint)
        {
            GetIconAt(position).ImageTintList = tint;
            return this;
        }

        public BottomNavigationViewInner SetIconSize(float size)
        {
            return SetIconSize(size, size);
        }

        public BottomNavigationViewInner SetIconSize(float width, float height)
        {
            for (int i = 0; i < menuView.ChildCount; i++)
                SetIconSizeAt(i, width, height);
            return this;
        }

        public BottomNavigationViewInner SetIconSizeAt(int position, float width, float height)
        {
            var layout = GetIconAt(position).LayoutParameters;
            layout.Width = Dp2px(context, width);
            layout.Height = Dp2px(context, height);
            return this;
        }

        public BottomNavigationViewInner SetIconMarginTop(int position, int margin)
        {
            ((ViewGroup.MarginLayoutParams) GetIconAt(position).LayoutParameters).TopMargin = margin;
            return this;
        }

        public BottomNavigationViewInner SetIconsMarginTop(int margin)
        {
            for (int i = 0; i < menuView.ChildCount; i++)
                SetIconMarginTop(i, margin);
            return this;
        }

        public BottomNavigationViewInner SetIconVisibility(bool visible)
        {
            foreach (var itemView in ItemViews)
                itemView.Icon.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            return this;
        }

        public BottomNavigationViewInner SetItemBackground(int position, int background)
        {
            GetBottomNavigationItemView(position).SetBackgroundResource(background);
            return this;
        }

        public BottomNavigationViewInner SetItemHeight(int height)
        {
            menuView.LayoutParameters.Height = height;
            return this;
        }

        public BottomNavigationViewInner SetSmallTextSize(float size)
        {
            foreach (var itemView in ItemViews)
                itemView.SmallLabel.TextSize = size;
            return this;
        }

        public BottomNavigationViewInner SetLargeTextSize(float size)
        {
            foreach (var itemView in ItemViews)
                itemView.LargeLabel.TextSize = size;
            return this;
        }

        public BottomNavigationViewInner SetTextSize(float size)
        {
            return SetSmallTextSize(size).SetLargeTextSize(size);
        }

        public BottomNavigationViewInner SetTextTintList(int position, ColorStateList tint)
        {
            GetSmallLabelAt(position).SetTextColor(tint);
            GetLargeLabelAt(position).SetTextColor(tint);
            return this;
        }

        public BottomNavigationViewInner SetTextVisibility(bool visible)
        {
            foreach (var label in Labels)
                label.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            return this;
        }

        public BottomNavigationViewInner SetTypeface(Typeface typeface)
        {
            foreach (var label in Labels)
                label.Typeface = typeface;
            return this;
        }

        public BottomNavigationViewInner SetTypeface(Typeface typeface, int style)
        {
            foreach (var label in Labels)
                label.SetTypeface(typeface, (TypefaceStyle) style);
            return this;
        }

        public BottomNavigationViewInner SetupWithViewPager(ViewPager pager)
        {
            return SetupWithViewPager(pager, false);
        }

        public BottomNavigationViewInner SetupWithViewPager(ViewPager pager, bool smoothScroll)
        {
            pager.AddOnPageChangeListener(new BottomNavigationViewExOnPageChangeListener(this));
            pagerLink = new MyOnNavigationItemSelectedListener(this, pager, smoothScroll);
            pagerLink.SetOnNavigationItemSelectedListener(listener);
            listener = pagerLink;
            return this;
        }
    }
}
