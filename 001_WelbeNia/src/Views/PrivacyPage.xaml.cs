/*
 * Shows the privacy policy by pointing the page's web view at a fixed address when the page is
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPage : ContentPage
    {

        string privacyUrl = "https://rewards.example/Home/Privacy";

        public PrivacyPage()
        {
            InitializeComponent();
            webView.Source = privacyUrl;
        }

    }
}
