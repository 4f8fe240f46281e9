// Stand-in for the Java class android.support.design.widget.BottomNavigationView: the bar's menu, its item views and its selection listener.
using Android.Content;
using Android.Support.Design.Internal;
using Android.Views;
using IOnNavigationItemSelectedListener = Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener;

namespace JavaSide
{
    class BottomNavigationView
    {
        protected readonly Context context;
        protected readonly BottomNavigationMenuView menuView;
        protected readonly BottomNavigationMenu menu;
        protected IOnNavigationItemSelectedListener listener;

        /// <summary>
        /// Starts with an empty menu; the Java class also reads its menu and style from XML
        /// attributes.
        /// </summary>
        public BottomNavigationView(Context context)
        {
            this.context = context;
            menuView = new BottomNavigationMenuView();
            menu = new BottomNavigationMenu(menuView);
        }

        public IMenu GetMenu()
        {
            return menu;
        }

        public virtual void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
        {
            this.listener = listener;
        }
    }
}
