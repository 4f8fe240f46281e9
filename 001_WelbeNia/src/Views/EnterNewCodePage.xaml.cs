/*
 * Code-entry page that hides the navigation bar and binds to the view model it is given. Finishing
 * the entry runs the submit button's command.
 */
using WelbeNia.ViewModels;
using System;

using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class EnterNewCodePage : ContentPage
    {
        private CodeEntryViewModel ViewModel;

        public EnterNewCodePage(CodeEntryViewModel viewModel)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            // CodeRegistrationCommand pushes the confirmation through this page's stack.
            viewModel.Navigation = Navigation;
            BindingContext = ViewModel = viewModel;
        }

        public void CustomerCode_Completed(object sender, EventArgs e)
        {
            // Executes with a null parameter and does not consult CanExecute first.
            submitButton.Command.Execute(null);
        }
    }
}
