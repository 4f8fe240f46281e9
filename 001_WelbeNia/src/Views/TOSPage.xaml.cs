/*
 * Page whose label shows the text held by a TOS instance.
 */
using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class TOSPage : ContentPage
    {
        public TOSPage()
        {
            InitializeComponent();
            tosLabel.Text = new TOS().tos;
        }
    }
}
