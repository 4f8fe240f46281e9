/*
 * Sends a password-reset request for the entered email address. SubmitCommand validates the Email
 * field and posts to the forgotpassword route through an Adapter for the mobile API. On a success
 * status it shows an alert and pops the current page. LogInCommand pushes the login page instead.
 */
using WelbeNia.Helpers;
using WelbeNia.Services;
using WelbeNia.Validations;
using WelbeNia.Views;
using Newtonsoft.Json;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using System.Threading.Tasks;
using Acr.UserDialogs;
using System.Net.Http;
using WelbeNia.Models;

namespace WelbeNia.ViewModels
{
    public class ForgotPasswordViewModel : ValidatedViewModel
    {
        public ICommand SubmitCommand { get; }
        public ICommand LogInCommand { get; }

        ValidatableObject<string> email = new ValidatableObject<string>();
        public ValidatableObject<string> Email
        {
            get { return email; }
            set
            {
                email = value;
                RaisePropertyChangedEvent("Email");
            }
        }

        public ForgotPasswordViewModel()
        {
            SubmitCommand = new Command(
                    async () =>
                    {
                        var submitted = await ForgotPassword();

                        if (submitted)
                        {
                            // Reached only on a success status; a failed validation or a
                            // non-success response leaves the page open with nothing shown beyond
                            // the field's validation errors.
                            await App.Current.MainPage.DisplayAlert("Sent!", "You should have recieved an email!", "OK");
                            await App.Current.MainPage.Navigation.PopAsync();
                        }
                        
                    }
                    
                
                );

            LogInCommand = new Command(
                    async () =>
                    {
                        await App.Current.MainPage.Navigation.PushAsync(new LoginPage());
                    }


                );
        }

        public async Task<bool> ForgotPassword()
        {
            bool submitted = false;

            if (!Validate())
                return submitted;

            // There is no catch block: a failed request propagates out of ForgotPassword after
            // finally has hidden the loading dialog.
            try
            {
                UserDialogs.Instance.ShowLoading("Working...");

                HttpResponseMessage response = await SubmitEmailAddress(email.Value);

                // Any 2xx status counts as submitted; the response body is not read.
                submitted = response.IsSuccessStatusCode;
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }

            return submitted;

        }



        public async Task<HttpResponseMessage> SubmitEmailAddress(string email)
        {


            // A new Adapter is created on each call with the mobile route prefix, so nothing is
            // kept between submissions.
            var restService = new Adapter("mobile");

            // The body is an empty object; the address travels only in the URL path, appended unescaped.
            return await restService.Post("forgotpassword/" + email, new { });
        }


        public override void AddValidations()
        {
            email.Validations.Add(new EmailRule<string>
            {
                ValidationMessage = "An email is required."
            });

            Validatables.Add(email);
        }
    }
}
