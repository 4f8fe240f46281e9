/*
 * Tabbed page whose only setup is hiding the navigation bar.
 */
using Xamarin.Forms;

namespace WelbeNia.Views
{
    public class SpotsPage : TabbedPage
    {
        public SpotsPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
