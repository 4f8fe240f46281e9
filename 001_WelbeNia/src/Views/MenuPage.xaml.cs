/*
 * Side-menu page: picking a list entry closes the flyout and runs that entry's command, and
 * tapping the logo closes the flyout and resets the main page.
 */
using System;
using WelbeNia.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        public MenuPage()
        {
            InitializeComponent();
        }

        private void MenuItem_Clicked(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                App.MasterDetailPage.IsPresented = false;

                ((MainLink)e.SelectedItem).Command.Execute(e);
                // Clearing the selection lets the same entry be picked again. The null selection
                // this raises is skipped by the check above.
                listView.SelectedItem = null;
            }
        }

        private void Logo_Clicked(object sender, EventArgs e)
        {
            App.MasterDetailPage.IsPresented = false;
            App.SetMainPage(null);
        }
    }
}
