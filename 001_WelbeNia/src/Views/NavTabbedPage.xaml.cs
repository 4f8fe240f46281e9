/*
 * Builds the app's bottom tab bar with three tabs: code entry, invitations and blackboard. Each
 * tab sits in its own NavigationPage. A settings toolbar item pushes the settings page onto this
 * page's Navigation stack. Both constructors open on the Invitations tab. The constructor that
 * takes a promotion id passes it to the invitations list so that list can show that promotion.
 */
using WelbeNia.Controls;
using WelbeNia.ViewModels;
using Naxam.Controls.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{
    public class NavTabbedPage : BottomTabbedPage
    {
        public NavTabbedPage():base()
        {
            // The toolbar item has no text, only the icon, and each tap pushes a new SettingsPage
            // wrapped in its own NavigationPage.
            ToolbarItems.Add(new ToolbarItem("", "user_preferences.png", () => {
                Navigation.PushAsync(new NavigationPage(new SettingsPage()));
            }));
            NavigationPage.SetTitleIconImageSource(this, "./iconCircleSmall.png");
            Children.Add(new NavigationPage(new EnterNewCodePage(new CodeEntryViewModel()))
            {
                Title = "Enter Code",
                IconImageSource = "add.png",
            });
            // The invitations list gets this page's Navigation. It is titled "Invitations" and
            // shows "No Active Invitations" with an envelope icon when empty.
            Children.Add(new NavigationPage(new PromotionListPage(new PromotionListViewModel(Navigation, "Invitations", null, true, "No Active Invitations", FontAwesomeIcon.EnvelopeClosed)))
            {
                Title = "Invitations",
                IconImageSource = "envelope.png"
            });
            Children.Add(new NavigationPage(new BlackboardsPage(new BlackboardsPageViewModel()))
            {
                Title = "Blackboard",
                IconImageSource = "blackboard.png",
            });
            // MoveNext twice leaves the enumerator on the second child, index 1, the Invitations
            // tab, so that tab is selected at start instead of Enter Code.
            var it = Children.GetEnumerator();
            it.MoveNext();
            it.MoveNext();
            this.CurrentPage = it.Current;
        }
        /// <summary>
        /// Builds the same three tabs as the default constructor. The Invitations page is also
        /// given promotionId, which its first completed load uses to pick the shown card.
        /// </summary>
        public NavTabbedPage(string promotionId) : base()
        {
            ToolbarItems.Add(new ToolbarItem("", "user_preferences.png", () => {
                Navigation.PushAsync(new NavigationPage(new SettingsPage()));
            }));
            Children.Add(new NavigationPage(new EnterNewCodePage(new CodeEntryViewModel()))
            {
                Title = "Enter Code",
                IconImageSource = "add.png",
            });
            var vm = new PromotionListViewModel(Navigation, "Invitations", null, true, "No Active Invitations", FontAwesomeIcon.EnvelopeClosed);
            Children.Add(new NavigationPage(new PromotionListPage(vm, promotionId))
            {
                Title = "Invitations",
                IconImageSource = "envelope.png"
            });
            Children.Add(new NavigationPage(new BlackboardsPage(new BlackboardsPageViewModel()))
            {
                Title = "Blackboard",
                IconImageSource = "blackboard.png",
            });
            // Selects the second child, Invitations, in the same way as the default constructor.
            var it = Children.GetEnumerator();
            it.MoveNext();
            it.MoveNext();
            this.CurrentPage = it.Current;
        }
    }
}
