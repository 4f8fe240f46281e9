/*
 * Drives the bottom navigation bar through its chained setters and getters, selection through a
 * listener, syncing with a ViewPager, and dp-to-pixel conversion. The constructor gives each test
 * a fresh bar with three menu items on a context of density 2, so a dp value doubles in the pixel
 * checks. Listener keeps the item it is offered and returns Accepts, which lets a test allow or
 * refuse a selection.
 */
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Com.Obdevel.Bottomnavigationviewex;
using Xunit;

public class BottomNavigationViewInnerTests
{
    readonly Context context = new Context(2f);
    readonly BottomNavigationViewInner bar;

    public BottomNavigationViewInnerTests()
    {
        bar = new BottomNavigationViewInner(context);
        // All three items share group, id and order 0, so the tests tell them apart by menu
        // position only, through GetItem and GetMenuItemPosition.
        foreach (var title in new[] { "Home", "Search", "Profile" })
            bar.Menu.Add(0, 0, 0, title);
    }

    [Fact]
    public void ConfiguresTheBarAndReadsItBack()
    {
        var typeface = Typeface.Create("serif", TypefaceStyle.Normal);
        // The chain only works because each setter returns the bar. Icon size 24 is expected back
        // as 48 pixels, the dp value times the density of 2, while item height 112 is expected
        // unchanged.
        bar.EnableAnimation(false).EnableShiftingMode(false).EnableItemShiftingMode(false)
            .SetIconSize(24).SetTextSize(14).SetTextVisibility(false).SetTypeface(typeface).SetItemHeight(112);

        Assert.Equal(3, bar.ItemCount);
        Assert.Equal(112, bar.ItemHeight);
        Assert.Null(bar.BottomNavigationMenuView.LayoutTransition);
        Assert.False(bar.BottomNavigationMenuView.ShiftingMode);
        var views = bar.GetBottomNavigationItemViews();
        Assert.Equal(3, views.Length);
        for (int i = 0; i < views.Length; i++)
        {
            Assert.Same(views[i], bar.GetBottomNavigationItemView(i));
            Assert.False(views[i].ShiftingMode);
            Assert.Equal(48, bar.GetIconAt(i).LayoutParameters.Height);
            Assert.Equal(14, bar.GetLargeLabelAt(i).TextSize);
            // Hiding the text makes the small label Gone, yet the typeface is still expected on
            // it.
            Assert.Equal(ViewStates.Gone, bar.GetSmallLabelAt(i).Visibility);
            Assert.Same(typeface, bar.GetSmallLabelAt(i).Typeface);
        }
    }

    [Fact]
    public void SelectingAnItemTellsTheListener()
    {
        var listener = new Listener();
        bar.SetOnNavigationItemSelectedListener(listener);

        bar.SetCurrentItem(2);

        Assert.Equal(2, bar.CurrentItem);
        Assert.Same(bar.Menu.GetItem(2), listener.Selected);
        Assert.Equal(2, bar.GetMenuItemPosition(listener.Selected));
    }

    [Fact]
    public void BarAndViewPagerFollowEachOther()
    {
        var pager = new ViewPager(context);
        var listener = new Listener();
        // The test's listener is set after linking, yet the bar is expected to keep its own
        // MyOnNavigationItemSelectedListener installed and still pass a selection made from the
        // pager on to the test's listener.
        bar.SetupWithViewPager(pager, true);
        bar.SetOnNavigationItemSelectedListener(listener);

        bar.SetCurrentItem(1);
        Assert.Equal(1, pager.CurrentItem);

        pager.CurrentItem = 2;
        Assert.Equal(2, bar.CurrentItem);
        Assert.Same(bar.Menu.GetItem(2), listener.Selected);
        Assert.IsType<BottomNavigationViewInner.MyOnNavigationItemSelectedListener>(bar.OnNavigationItemSelectedListener);
    }

    [Theory]
    [InlineData(2f, 24f, 48)]
    [InlineData(1.5f, 10.5f, 16)]
    public void Dp2pxUsesTheContextsDensity(float density, float dp, int px)
    {
        Assert.Equal(px, BottomNavigationViewInner.Dp2px(new Context(density), dp));
    }

    [Fact]
    public void AChainedCallReturnsTheSameBar()
    {
        Assert.Same(bar, bar.SetItemHeight(10).SetCurrentItem(1).EnableAnimation(true));
    }

    [Fact]
    public void IntArgumentsAreReadAsInts()
    {
        // These per-item setters take raw values: width 20 reads back as 20 despite density 2, and
        // the icons left alone keep -2, Android's WRAP_CONTENT.
        bar.SetIconSizeAt(1, 10, 20).SetIconMarginTop(2, 7);

        Assert.Equal(new[] { -2, 20, -2 }, Enumerable.Range(0, 3).Select(i => bar.GetIconAt(i).LayoutParameters.Width));
        Assert.Equal(7, ((ViewGroup.MarginLayoutParams) bar.GetIconAt(2).LayoutParameters).TopMargin);
    }

    [Fact]
    public void AnObjectArgumentIsPassedAsItsHandle()
    {
        new BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener(bar).OnPageSelected(2);

        Assert.Equal(2, bar.CurrentItem);
    }

    [Fact]
    public void ANullResultIsNullAndARefusedItemIsNotSelected()
    {
        Assert.Null(bar.OnNavigationItemSelectedListener);

        // A listener that returns false refuses the item, so the bar stays at its initial position
        // 0.
        bar.SetOnNavigationItemSelectedListener(new Listener { Accepts = false });
        bar.SetCurrentItem(1);

        Assert.Equal(0, bar.CurrentItem);
    }

    class Listener : Java.Lang.Object, BottomNavigationView.IOnNavigationItemSelectedListener
    {
        public bool Accepts = true;
        public IMenuItem Selected;

        public bool OnNavigationItemSelected(IMenuItem item)
        {
            Selected = item;
            return Accepts;
        }
    }
}
