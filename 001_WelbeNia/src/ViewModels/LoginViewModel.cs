/*
 * Drives the sign-in screen. Email and password are ValidatableObjects whose rules AddValidations
 * registers; the ValidatedViewModel base constructor calls it, so it sees only field-initialized
 * objects. LoginCommand passes the current values to Login, which validates them, posts them to
 * the token endpoint, stores the returned token and expiry in Settings and, on success, registers
 * for notifications. On a true result the command sets the current user and replaces the main
 * page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using WelbeNia.Services;
using WelbeNia.Validations;
using Xamarin.Forms;
using WelbeNia.Models;
using WelbeNia.Helpers;
using WelbeNia.Views;
using Acr.UserDialogs;

namespace WelbeNia.ViewModels
{
    public class LoginViewModel : ValidatedViewModel
    {
        private bool isEmailValid = true;
        private bool isPasswordValid = true;
        private ValidatableObject<string> email = new ValidatableObject<string>();
        private ValidatableObject<string> password = new ValidatableObject<string>();

        public ICommand RegisterCommand { get; }
        public ICommand ForgotPasswordCommand { get; }
        public ICommand LoginCommand { get; }

        public bool IsEmailValid
        {
            get => isEmailValid;
            set
            {
                isEmailValid = value;
                RaisePropertyChangedEvent(nameof(IsEmailValid));
            }
        }

        public bool IsPasswordValid
        {
            get => isPasswordValid;
            set
            {
                isPasswordValid = value;
                RaisePropertyChangedEvent(nameof(IsPasswordValid));
            }
        }

        public LoginViewModel()
        {
            // Both page pushes go through the root page's navigation stack rather than a
            // Navigation property assigned by the view.
            RegisterCommand = new Command(async () => await Application.Current.MainPage.Navigation.PushAsync(new RegistrationUserInfoPage()));
            ForgotPasswordCommand = new Command(async () => await Application.Current.MainPage.Navigation.PushAsync(new ForgotPasswordPage()));

            LoginCommand = new Command(async () =>
            {
                var loginResult = await Login(Email.Value, Password.Value);

                if (loginResult)
                {
                    App.SetCurrentUser();

                    App.SetMainPage(null);
                }
            });
        }

        public override void AddValidations()
        {
            // Email gets two rules in order, so an empty value fails both; how the messages are
            // shown is up to ValidatableObject.
            email.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "An email is required." });
            email.Validations.Add(new EmailRule<string> { ValidationMessage = "A valid email is required." });
            password.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "A password is required." });

            // Validate only checks objects listed in Validatables, so a new field needs both its
            // rules and this registration.
            Validatables.Add(email);
            Validatables.Add(password);
        }

        public ValidatableObject<string> Email
        {
            get => email;
            set
            {
                email = value;
                RaisePropertyChangedEvent(nameof(Email));
            }
        }

        public ValidatableObject<string> Password
        {
            get => password;
            set
            {
                password = value;
                RaisePropertyChangedEvent(nameof(Password));
            }
        }

        public async Task<bool> Login(string username, string password)
        {
            var result = false;

            // If validation fails, Login returns false before any dialog or network call.
            if (!Validate())
            {
                return result;
            }

            try
            {
                // The loading overlay is hidden in the finally block, so it is removed even if the
                // post throws; the exception still reaches the command.
                UserDialogs.Instance.ShowLoading("Authenticating...");

                var adapter = new Adapter("mobile");

                var response = await adapter.Post<AuthToken>("token", new 
                {
                    username = username,
                    password = password
                });

                //Received success response
                if (response.IsSuccessStatusCode)
                {
                    // These two values are what SettingsViewModel.LogOut resets to empty and
                    // DateTime.MinValue.
                    WelbeNia.Helpers.Settings.AuthToken = response.ResponseObject.Token;
                    WelbeNia.Helpers.Settings.AuthTokenExpiration = response.ResponseObject.Expiration;

                    result = true;
                }
                else if (response.RequestFailed)
                {
                    // RequestFailed marks a request that got no usable answer; it only shows a
                    // toast and leaves Message unchanged.
                    UserDialogs.Instance.Toast("No connectivity...");
                }
                else
                {
                    // Any other non-success status is taken as rejected credentials, and the text
                    // is shown through the bound Message.
                    Message = "That email / password combination doesn't appear to exist.";
                }
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }

            // Notification registration runs after the overlay is gone, and only when the token
            // was stored.
            if (result)
            {
                var deviceRegistration = DependencyService.Get<IDeviceRegistration>();

                deviceRegistration.RegisterForNotifications();
            }

            return result;
        }
    }
}
