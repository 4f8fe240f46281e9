/*
 * Shows an ArrivedViewModel. The buttons either turn on review mode or run the view model's arrive
 * command. The back handler first leaves review mode and only closes the modal page on a later
 * press.
 */
using System;
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.Services;
using WelbeNia.ViewModels;
using Plugin.Settings.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class ArrivedPage : ContentPage
    {


        ArrivedViewModel _vm;

        public ArrivedPage(ArrivedViewModel vm)
        {
            // BindingContext is set before InitializeComponent, so the XAML bindings resolve
            // against the view model as soon as they are created.
            BindingContext = _vm = vm;
            InitializeComponent();
        }

        private void Appear(object sender, EventArgs e)
        {
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        public void PopPage(object sender, EventArgs e)
        {
            // The back press only leaves review mode when neither arrived nor delivered mode is
            // on. In every other case it pops the modal page without awaiting it.
            if (_vm.ReviewMode && !_vm.ArrivedMode && !_vm.DeliveredMode) { 

                _vm.ReviewMode = false;
            }
            else { Navigation.PopModalAsync(); }
        }

        public void Arrived_ButtonClick(object sender, EventArgs e)
        {
            _vm.ArriveCommand.Execute(null);
        }

        public void Review_ButtonClick(object sender, EventArgs e) {
            _vm.ReviewMode = true;
        }
    }
}
