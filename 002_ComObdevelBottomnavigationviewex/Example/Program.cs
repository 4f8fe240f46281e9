/*
 * A top-level program that builds a bottom navigation bar with three items and sets it up through
 * chained setters. It prints the state those setters produced, then selects an item by index. Last
 * it links the bar to a ViewPager and checks that selection moves both ways.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Com.Obdevel.Bottomnavigationviewex;

// Density 2, which the icon-size line printed below assumes.
var context = new Context(2.0f);
var bar = new BottomNavigationViewInner(context);
bar.Menu.Add(0, 1, 0, "Home");
bar.Menu.Add(0, 2, 1, "Search");
bar.Menu.Add(0, 3, 2, "Profile");
bar.SetOnNavigationItemSelectedListener(new PrintingListener());

// Each setter returns the bar, so the calls chain; animation and both shifting modes are switched
// off before sizes, text and height are set.
bar.EnableAnimation(false)
    .EnableShiftingMode(false)
    .EnableItemShiftingMode(false)
    .SetIconSize(24)
    .SetTextSize(14)
    .SetTextVisibility(true)
    .SetTypeface(Typeface.Create("sans-serif", TypefaceStyle.Normal), (int) TypefaceStyle.Bold)
    .SetItemHeight(BottomNavigationViewInner.Dp2px(context, 56));

// Indexes 0 to ItemCount minus one, three here, used to read each large label.
var items = Enumerable.Range(0, bar.ItemCount);
Console.WriteLine($"items: {bar.ItemCount} ({string.Join(", ", items.Select(i => bar.GetLargeLabelAt(i).Text))})");
Console.WriteLine($"animation: {(bar.BottomNavigationMenuView.LayoutTransition == null ? "off" : "on")}");
Console.WriteLine($"shifting: bar {bar.BottomNavigationMenuView.ShiftingMode}, items {string.Join(" ", bar.GetBottomNavigationItemViews().Select(v => v.ShiftingMode))}");
Console.WriteLine($"icon size: {bar.GetIconAt(0).LayoutParameters.Width}x{bar.GetIconAt(0).LayoutParameters.Height} px (24 dp at density 2)");
Console.WriteLine($"text size: small {bar.GetSmallLabelAt(0).TextSize}, large {bar.GetLargeLabelAt(0).TextSize}; {bar.GetSmallLabelAt(0).Visibility}");
Console.WriteLine($"typeface: {bar.GetLargeLabelAt(0).Typeface.Style}");
Console.WriteLine($"item height: {bar.ItemHeight} px");

// Index 1 is Search, the second item added.
bar.SetCurrentItem(1);
Console.WriteLine($"current item: {bar.CurrentItem}");

var pager = new ViewPager(context);
// The two steps after this check the link in each direction: the bar moving the pager, then the
// pager moving the bar.
bar.SetupWithViewPager(pager);
bar.SetCurrentItem(2);
Console.WriteLine($"bar -> pager: page {pager.CurrentItem}");
pager.CurrentItem = 0;
Console.WriteLine($"pager -> bar: item {bar.CurrentItem}");

class PrintingListener : Java.Lang.Object, BottomNavigationView.IOnNavigationItemSelectedListener
{
    public bool OnNavigationItemSelected(IMenuItem item)
    {
        Console.WriteLine($"selected: {item.Title} (id {item.ItemId})");
        // Under Android's listener contract, returning true accepts the selection so the item
        // shows as selected.
        return true;
    }
}
