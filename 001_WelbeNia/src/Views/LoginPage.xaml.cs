/*
 * Login page built from its XAML with the navigation bar hidden.
 */
using System;
using WelbeNia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using Plugin.Connectivity;
using WelbeNia.Models;

namespace WelbeNia.Views
{
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }

        /// <summary>
        /// Runs the submit button's command with a null parameter, so completing the password entry
        /// does the same as pressing submit.
        /// </summary>
        public void Password_Completed(object sender, EventArgs e)
        {
            submitButton.Command.Execute(null);
        }
    }
}
