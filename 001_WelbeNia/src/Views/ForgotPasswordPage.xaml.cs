/*
 * Page built entirely from its XAML.
 */
using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class ForgotPasswordPage : ContentPage
    {
        public ForgotPasswordPage()
        {
            InitializeComponent();
        }
    }
}
