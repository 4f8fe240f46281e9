/*
 * Registration code page with a logo in its navigation bar, bound to a view model the caller
 * passes in; its Completed handler submits the code.
 */
using WelbeNia.ViewModels;
using System;

using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class RegistrationCodeEntryPage : ContentPage
    {
        private CodeEntryViewModel ViewModel;

        public RegistrationCodeEntryPage(CodeEntryViewModel viewModel)
        {
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetTitleIconImageSource(this, "./logo.png");
            InitializeComponent();
            BindingContext = ViewModel = viewModel;
        }

        public void CustomerCode_Completed(object sender, EventArgs e)
        {
            // Runs the submit button's bound command with a null parameter, just as a tap would.
            submitButton.Command.Execute(null);
        }
    }
}
