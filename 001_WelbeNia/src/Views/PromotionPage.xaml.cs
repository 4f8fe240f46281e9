/*
 * Top-tabbed promotions screen with Active and History list tabs. Each tab's view model shares
 * this page's Navigation and supplies its own empty-state text and icon.
 */
using WelbeNia.Controls;
using WelbeNia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionPage : Naxam.Controls.Forms.TopTabbedPage
    {
        public PromotionPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
           
            Children.Add(new PromotionListPage(new PromotionListViewModel(this.Navigation, "Active", null, true, "No Active Promotions", FontAwesomeIcon.Ticket)));
           
            Children.Add(new PromotionListPage(new PromotionListViewModel(this.Navigation, "History", null, false, "No Past Promotions", FontAwesomeIcon.History)));

            // This runs after the two tabs are added, so any children declared in XAML would come
            // after them.
            InitializeComponent();


        }
    }
}
