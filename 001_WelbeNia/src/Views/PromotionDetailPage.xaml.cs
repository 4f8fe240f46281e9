/*
 * Shows one promotion bound to the given view model, which receives this page's Navigation. Back
 * pops the page, and arrive pushes an ArrivedPage for the promotion's Id.
 */
using WelbeNia.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionDetailPage : ContentPage
    {
        public PromotionDetailViewModel ViewModel { get; set; }
        public PromotionDetailPage(PromotionDetailViewModel viewModel)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            viewModel.Navigation = Navigation;
            InitializeComponent();
            // The view model is also kept in ViewModel so Arrive_OnTapped can read the promotion
            // later.
            BindingContext = ViewModel = viewModel;
        }

        void BackNav(object sender, ItemTappedEventArgs e)
        {
            this.Navigation.PopAsync();
        }

        private void Arrive_OnTapped(object sender, EventArgs e)
        {
            var data = new ArrivedViewModel(ViewModel.Promotion.Id);
            Navigation.PushAsync(new ArrivedPage(data));
        }
    }
}
