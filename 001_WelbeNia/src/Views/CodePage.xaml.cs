/*
 * Hosts an EnterNewCodePage, with a new CodeEntryViewModel, as the only tab of a tabbed page that
 * has no navigation bar.
 */
using WelbeNia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{
    public class CodePage : TabbedPage
    {
        public CodePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            Children.Add(new EnterNewCodePage(new CodeEntryViewModel()));
        }
    }
}
