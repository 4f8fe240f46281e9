/*
 * Backs the page shown after a code is registered. It holds the customer name, code and promotion
 * keyword for display, and exposes three commands. Continue hands control to App.SetMainPage. Back
 * pops the page through the Navigation property that the view assigns. Settings pushes a settings
 * page, wrapped in its own NavigationPage, onto the application's main page.
 */
using System.Windows.Input;
using WelbeNia.Views;
using Xamarin.Forms;

namespace WelbeNia.ViewModels
{
    public class CodeEntryConfirmationViewModel : BaseViewModel
    {
        INavigation navigation;

        public INavigation Navigation
        {
            get { return navigation; }
            set
            {


                // The view must set Navigation before BackNavCommand runs, because BackNav pops
                // through this instance rather than through the main page.
                navigation = value;

                RaisePropertyChangedEvent("Navigation");


            }
        }

        public ICommand SettingsCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand BackNavCommand { get; }

        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public string PromotionKeyword { get; set; }

        public CodeEntryConfirmationViewModel()
        {
            ContinueCommand = new Command(
                    () =>
                    {
                        Continue();
                    }
                );

            BackNavCommand = new Command(
                    () =>
                    {
                        BackNav();
                    }
                );


            SettingsCommand = new Command(
                   () =>
                   {
                       Application.Current.MainPage.Navigation.PushAsync(new NavigationPage(new SettingsPage()));
                   }
               );
        }

        public void Continue()
        {
            App.SetMainPage();
        }

        public void BackNav()
        {
            // Pop back to the previous page
            Navigation.PopAsync();
        }
    }
}
