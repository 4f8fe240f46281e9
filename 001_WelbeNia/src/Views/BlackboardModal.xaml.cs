/*
 * Shows one blackboard entry as a modal page, copying its header, body and favorite state from the
 * passed model into the page's controls once at construction; tapping the card closes the modal.
 */
using WelbeNia.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlackboardModal : ContentPage
    {
        public async void OnCardTapped(object sender, System.EventArgs e)
        {
            await Navigation.PopModalAsync();
        }


        public BlackboardDetails ViewModel { get; set; }

        Color favoriteColor = (Color)Application.Current.Resources["FavoriteColor"];
        Color notFavoriteColor = (Color)Application.Current.Resources["NotFavoriteColor"];
        public BlackboardModal(BlackboardDetails viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            BlackboardHeader.Text = viewModel.BlackboardHeader;
            BlackboardBody.Text = viewModel.BlackboardBody;
            // Set only once here, so the heart does not follow later changes to IsFavorite.
            FavoriteHeart.TextColor = viewModel.IsFavorite? favoriteColor : notFavoriteColor;
        }
    }
}
