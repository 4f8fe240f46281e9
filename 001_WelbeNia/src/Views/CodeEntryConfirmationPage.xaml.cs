/*
 * Confirmation page whose view model is filled from the customer name and code passed in. It also
 * gets this page's Navigation for later moves.
 */
using WelbeNia.Models;
using WelbeNia.ViewModels;

using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class CodeEntryConfirmationPage : ContentPage
    {
        private CodeEntryConfirmationViewModel ViewModel;

        public CodeEntryConfirmationPage(CodeEntryConfirmationObject confirmation)
        {
            InitializeComponent();
            BindingContext = ViewModel = new CodeEntryConfirmationViewModel
            {
                CustomerName = confirmation.CustomerName,
                CustomerCode = confirmation.CustomerCode,
                Navigation = Navigation
            };
        }
    }
}
