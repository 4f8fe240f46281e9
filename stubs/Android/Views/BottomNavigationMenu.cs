// Stand-in for the support library's Android.Support.Design.Internal.BottomNavigationMenu: the bar's menu; each item added gets its item view in the menu view, and the first is checked.
using System.Collections.Generic;
using Android.Support.V7.View.Menu;
using Android.Views;

namespace Android.Support.Design.Internal
{
    public class BottomNavigationMenu : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new List<IMenuItem>();
        readonly BottomNavigationMenuView menuView;

        internal BottomNavigationMenu(BottomNavigationMenuView menuView)
        {
            this.menuView = menuView;
        }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(itemId, title).SetChecked(items.Count == 0);
            items.Add(item);
            menuView.AddView(new BottomNavigationItemView(item));
            return item;
        }

        public IMenuItem GetItem(int index)
        {
            return items[index];
        }

        public int Size()
        {
            return items.Count;
        }
    }
}
