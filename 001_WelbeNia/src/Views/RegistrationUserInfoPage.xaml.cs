/*
 * User-info registration page with no navigation bar; it creates its own view model, and its
 * Completed handler registers.
 */
using WelbeNia.ViewModels;
using System;

using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class RegistrationUserInfoPage : ContentPage
    {
        private RegistrationUserInfoViewModel ViewModel;

        public RegistrationUserInfoPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            BindingContext = ViewModel = new RegistrationUserInfoViewModel();
        }

        public void Password_Completed(object sender, EventArgs e)
        {
            // Runs the register button's bound command with a null parameter.
            registerButton.Command.Execute(null);
        }
    }
}
