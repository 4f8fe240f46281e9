// Stand-in for the support library's Android.Support.V7.View.Menu.MenuItemImpl: an item of the bar's menu.
using Android.Views;

namespace Android.Support.V7.View.Menu
{
    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        internal MenuItemImpl(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }

        public int ItemId { get; }

        public string Title { get; }

        public bool IsChecked { get; private set; }

        public IMenuItem SetChecked(bool @checked)
        {
            IsChecked = @checked;
            return this;
        }
    }
}
