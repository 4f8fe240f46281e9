/*
 * Drives a registration screen where four validatable text fields and a terms checkbox are bound
 * to the view, and Register posts their values to a remote endpoint. Register goes ahead only once
 * the terms flag is set and validation passes, and it shows a loading dialog around the POST. A
 * successful response stores the returned token in Settings, asks the device to register for
 * notifications and replaces the main page. A failed one maps server error codes back onto the
 * Email and Password fields. AddValidations attaches the field rules and lists the four fields in
 * Validatables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.Services;
using WelbeNia.Validations;
using WelbeNia.Views;
using Xamarin.Forms;

namespace WelbeNia.ViewModels
{
    public class RegistrationUserInfoViewModel : ValidatedViewModel, INotifyPropertyChanged
    {
        ValidatableObject<string> email = new ValidatableObject<string>();
        bool emailHasError;
        ValidatableObject<string> password = new ValidatableObject<string>();
        bool passwordHasError;
        ValidatableObject<string> firstName = new ValidatableObject<string>();
        bool firstNameHasError;
        ValidatableObject<string> lastName = new ValidatableObject<string>();
        bool lastNameHasError;
        public RegistrationInfo RegistrationInfo = new RegistrationInfo();

        bool termsAccepted;

        public event PropertyChangedEventHandler PropertyChanged;

        public RegistrationUserInfoViewModel()
        {
            // Each command wraps an async lambda. Command does not await it, so control returns to
            // the invoker at the first await inside.
            RegisterCommand = new Command(async () => await Register());
            BackCommand = new Command(async () =>
            {
                await Application.Current.MainPage.Navigation.PopAsync();
            });
            ShowTermsCommand = new Command(async () =>
            {
                await Application.Current.MainPage.Navigation.PushAsync(new TOSPage());
            });
            ShowPrivacyCommand = new Command(async () =>
            {
                await Application.Current.MainPage.Navigation.PushAsync(new PrivacyPage());
            });
        }

        public ICommand RegisterCommand { get; }

        public ICommand ShowTermsCommand { get; }
        public ICommand ShowPrivacyCommand { get; }

        public ICommand BackCommand { get; set; }

        public string CustomerCode { get; set; }

        public ValidatableObject<string> Email
        {
            get => email;
            set
            {
                email = value;
                RaisePropertyChangedEvent("Email");
            }
        }

        public bool EmailHasError
        {
            get => emailHasError;
            set
            {
                emailHasError = value;
                RaisePropertyChangedEvent("EmailHasError");
            }
        }

        public ValidatableObject<string> Password
        {
            get => password;
            set
            {
                password = value;
                RaisePropertyChangedEvent("Password");
            }
        }

        public bool PasswordHasError
        {
            get => passwordHasError;
            set
            {
                passwordHasError = value;
                RaisePropertyChangedEvent("PasswordHasError");
            }
        }

        public ValidatableObject<string> FirstName
        {
            get => firstName;
            set
            {
                firstName = value;
                RaisePropertyChangedEvent("FirstName");
            }
        }

        public bool FirstNameHasError
        {
            get => firstNameHasError;
            set
            {
                firstNameHasError = value;
                RaisePropertyChangedEvent("FirstNameHasError");
            }
        }

        public ValidatableObject<string> LastName
        {
            get => lastName;
            set
            {
                lastName = value;
                RaisePropertyChangedEvent("LastName");
            }
        }

        public bool LastNameHasError
        {
            get => lastNameHasError;

            set
            {
                lastNameHasError = value;
                RaisePropertyChangedEvent("LastNameHasError");
            }
        }
        /// <summary>
        /// Notifies through this class's own PropertyChanged event via OnPropertyChanged, unlike
        /// the other properties, which go through RaisePropertyChangedEvent.
        /// </summary>
        public bool TermsAccepted
        {
            get => termsAccepted;

            set
            {
                termsAccepted = value;
                OnPropertyChanged("TermsAccepted");
            }
        }

        public async Task Register()
        {
            // Both guards exit silently: an unchecked terms box or a failed validation returns
            // without showing a dialog or sending a request.
            if (!TermsAccepted)
            {
                return;
            }
            if (!Validate())
            {
                return;
            }

            UserDialogs.Instance.ShowLoading("Working...");

            // A fresh object is built from the field values rather than from the public
            // RegistrationInfo field, and CustomerCode is always sent empty, whatever the
            // CustomerCode property holds.
            var info = new RegistrationInfo
            {
                FirstName = firstName.Value,
                LastName = lastName.Value,
                Email = email.Value,
                Password = password.Value,
                CustomerCode = string.Empty
            };

            var adapter = new Adapter("mobile");

            // Posts to the registerpatron endpoint through an adapter created with "mobile",
            // expecting an AuthToken body on success.
            var response = await adapter.Post<AuthToken>("registerpatron", info);

            UserDialogs.Instance.HideLoading();

            if (response.IsSuccessStatusCode)
            {
                var token = response.ResponseObject;
                // Token and expiration are stored in Settings before notification registration and
                // the main page swap.
                Settings.AuthToken = token.Token;
                Settings.AuthTokenExpiration = token.Expiration;
                DependencyService.Get<IDeviceRegistration>().RegisterForNotifications();
                App.SetMainPage();
            }
            else
            {
                // Without an error list there is nothing to map onto fields, so the form is left
                // unchanged.
                if (response.ResponseError == null)
                    return;

                // Errors are matched by a case-sensitive substring search on Code. A code such as
                // DuplicateEmail lands on Email, while codes naming neither field are dropped
                // without being shown.
                var emailErrors = response.ResponseError.FindAll(e => e.Code.IndexOf("Email") != -1);
                var passwordErrors = response.ResponseError.FindAll(e => e.Code.IndexOf("Password") != -1);

                if (passwordErrors.Count > 0)
                {
                    Password.IsValid = false;
                    // All password descriptions collapse into one entry joined by newlines. For
                    // example, descriptions A and B become the single string "A" newline "B".
                    // Email errors below stay one entry each.
                    Password.Errors = new List<string>() { string.Join(Environment.NewLine, passwordErrors?.Select(e => e.Description).ToList() ?? new List<string>()) };
                }

                if (emailErrors.Count > 0)
                {
                    Email.IsValid = false;
                    Email.Errors = emailErrors?.Select(e => e.Description).ToList() ?? new List<string>();
                }
            }
        }

        /// <summary>
        /// Each call appends more rules and more Validatables entries, so calling it twice
        /// duplicates them. Email carries two rules with the same message, so an empty address and
        /// a malformed one produce identical text.
        /// </summary>
        public override void AddValidations()
        {
            firstName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Your first name is required."
            });
            lastName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Your last name is required."
            });
            email.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "An email is required."
            });
            email.Validations.Add(new EmailRule<string>
            {
                ValidationMessage = "An email is required."
            });
            password.Validations.Add(new PasswordIsValidLength<string>
            {
                ValidationMessage = "Password should be at least 6 characters, including one uppercase and one lowercase letter."
            });
            Validatables.Add(firstName);
            Validatables.Add(lastName);
            Validatables.Add(email);
            Validatables.Add(password);
        }

        /// <summary>
        /// Raises the PropertyChanged event declared in this class. Only TermsAccepted calls it.
        /// </summary>
        void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
