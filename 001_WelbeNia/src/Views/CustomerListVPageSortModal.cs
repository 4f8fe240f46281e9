/*
 * Page with no content of its own; the constructor adds nothing.
 */
using Xamarin.Forms;

namespace WelbeNia.Views
{
    public class CustomerListVPageSortModal : ContentPage
    {
        public CustomerListVPageSortModal()
        {
        }
    }
}
