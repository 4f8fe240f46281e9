/*
 * Validates a customer code the user typed and either checks it before new-user registration or
 * checks and registers it for the signed-in account. Both command paths first run the base
 * validation, then call CheckCode, which does a GET on the server's check route with the
 * upper-cased code and deserializes a CheckCodeResult. Failures reach the user by replacing
 * CustomerCode.Errors with one message, not by exceptions, and a loading dialog wraps each network
 * step. The registration path also calls RegisterCode with the stored auth token and hands the
 * returned confirmation to the next page.
 */
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.Services;
using WelbeNia.Validations;
using WelbeNia.Views;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Input;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using Acr.UserDialogs;

namespace WelbeNia.ViewModels
{
    public class CodeEntryViewModel : ValidatedViewModel
    {
        INavigation navigation;

        public ICommand NewCodeCommand { get; }
        public ICommand CodeRegistrationCommand { get; }
        public ICommand SettingsCommand { get; }

        public INavigation Navigation
        {
            get { return navigation; }
            set
            {


                navigation = value;

                RaisePropertyChangedEvent("Navigation");


            }
        }

        /// <summary>
        /// Created up front so AddValidations can attach its rule to this instance; a new instance
        /// assigned through the setter starts without that rule.
        /// </summary>
        ValidatableObject<string> customerCode = new ValidatableObject<string>();
        public ValidatableObject<string> CustomerCode
        {
            get { return customerCode; }
            set
            {
                customerCode = value;
                RaisePropertyChangedEvent("CustomerCode");
            }
        }

        public CodeEntryViewModel()
        {
            NewCodeCommand = new Command(
                    async () =>
                    {
                        // ValidateNewCode is true only when the field passes validation and the
                        // server does not report Failure; otherwise the reason is already on the
                        // field, so nothing more happens here.
                        var validation = await ValidateNewCode();

                        if (validation)
                        {
                            // For now we want to disble the back nav
                            var page = new RegistrationUserInfoPage();
                            NavigationPage.SetHasNavigationBar(page, false);

                            // Pushes onto the application's main page, unlike the registration
                            // path below, which uses the Navigation property.
                            await Application.Current.MainPage.Navigation.PushAsync(page);
                        }
                    }


                );

            CodeRegistrationCommand = new Command(
                    async () =>
                        {
                            // Null covers every failure: failed validation, a rejected code, a
                            // failed registration or a caught exception. The field's errors say
                            // which.
                            var confirmation = await ValidateCode();

                            if (confirmation != null)
                            {
                                // For now we want to disble the back nav
                                var page = new CodeEntryConfirmationPage(confirmation);
                                NavigationPage.SetHasNavigationBar(page, false);

                                // Uses the Navigation property, so the view must have assigned it
                                // before this command runs.
                                await Navigation.PushAsync(page);
                            }
                            

                        }

                
                );


            SettingsCommand = new Command(
                   () =>
                   {
                        Application.Current.MainPage.Navigation.PushAsync(new NavigationPage(new SettingsPage()));
                   }
               );
        }

        public async Task<bool> ValidateNewCode()
        {
            // Starts false, so each early return or caught failure reports the code as not usable.
            bool valid = false;

            if (!Validate())
                return valid;

            try
            {
                UserDialogs.Instance.ShowLoading("Working...");

                


                // A network or parse failure is caught below and shown on the field.
                var codeCheck = await CheckCode(customerCode.Value);

                // Any status other than Failure counts as valid. A Failure with ResultResponse
                // Expired shows the generic invalid text here, because only Redeemed has its own
                // message on this path.
                if (codeCheck.Result == CheckCodeResult.ResultStatus.Failure)
                {
                    // Invalid!
                    customerCode.Errors = new List<string>() { (codeCheck.ResultResponse == Models.CheckCodeResult.ResultCodeMessage.Redeemed ? "This code has already been redeemed" : "This code is invalid") };

                }
                else
                {
                    valid = true;
                }



            }
            catch (Exception)
            {
                // Errors thrown by CheckCode, such as a failed request or unparsable JSON, become
                // a field error instead of escaping the async command.
                customerCode.Errors = new List<string>() { "This code could not be checked, please try again" };
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }

            return valid;

        }

        public async Task<CodeEntryConfirmationObject> ValidateCode()
        {
            CodeEntryConfirmationObject confirmation = null;

            if (!Validate())
                return confirmation;

            try
            {
                UserDialogs.Instance.ShowLoading("Working...");




                var codeCheck = await CheckCode(customerCode.Value);

                if (codeCheck.Result == CheckCodeResult.ResultStatus.Failure)
                {
                    // Invalid!
                    switch (codeCheck.ResultResponse)
                    {
                        // Unlike ValidateNewCode, this path names Expired as well as Redeemed;
                        // every other failure reason falls to the generic message.
                        case Models.CheckCodeResult.ResultCodeMessage.Expired:
                            customerCode.Errors = new List<string>() { "This code is expired" };
                            break;
                        case Models.CheckCodeResult.ResultCodeMessage.Redeemed:
                            customerCode.Errors = new List<string>() { "This code has already been redeemed" };
                            break;
                        default:
                            customerCode.Errors = new List<string>() { "This code is invalid" };
                            break;
                    }
                }
                else
                {
                    // Registration starts only after the code passes the check, so a rejected code
                    // never reaches the authenticated route.
                    confirmation = await RegisterCode(customerCode.Value);

                    // RegisterCode turns HTTP error statuses into null, so this check is where
                    // those failures become visible to the user.
                    if (confirmation == null)
                        customerCode.Errors = new List<string>() { "This code could not be registered, please try again" };
                }



            }
            catch (Exception)
            {
                customerCode.Errors = new List<string>() { "This code could not be checked, please try again" };
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }

            return confirmation;
        }

        private async Task<CheckCodeResult> CheckCode(string customerCode)
        {
            // Upper-casing makes abc123 and ABC123 reach the server as the same code.
            string url = Settings.API_HOST + Settings.API_NAMESPACE + "mobile/CheckCustomerCode/" + customerCode.ToUpper();

            // There is no catch here: an error status makes GetResponseAsync throw a WebException,
            // and the callers' catch blocks turn it into a field error.
            System.Net.WebRequest request = System.Net.WebRequest.Create(url);
            request.Method = "GET";

            string rawResponse = string.Empty;

            // Get the response.
            using (WebResponse response = await request.GetResponseAsync())
            {
                using (StreamReader reader = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    rawResponse = await reader.ReadToEndAsync();
                }
            }

            // Return our JSON deserialized into an object
            return JsonConvert.DeserializeObject<CheckCodeResult>(rawResponse);
        }

        private async Task<CodeEntryConfirmationObject> RegisterCode(string customerCode)
        {
            string url = Settings.API_HOST + Settings.API_NAMESPACE + "mobile/registercode/" + customerCode.ToUpper();

            System.Net.WebRequest request = System.Net.WebRequest.Create(url);
            request.Method = "GET";
            request.ContentType = "application/json; charset=utf-8";
            // Ties registration to the signed-in user. CheckCode sends no Authorization header.
            request.Headers.Add("Authorization", "bearer " + Settings.AuthToken);

            string rawResponse = string.Empty;

            // Get the response.
            try
            {
                // Only WebException is caught; any other error, including a JSON parse failure at
                // the return, propagates to ValidateCode's catch.
                using (WebResponse response = await request.GetResponseAsync())
                {
                    using (StreamReader reader = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        rawResponse = await reader.ReadToEndAsync();
                    }
                }
            } catch (WebException e)
            {
                // An HTTP error status is logged; rawResponse stays empty, so the method returns
                // null to the caller. Without any answer there is no response to log.
                using (WebResponse response = e.Response)
                {
                    if (response != null)
                    {
                        HttpWebResponse httpResponse = (HttpWebResponse)response;
                        Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data))
                        {
                            string text = reader.ReadToEnd();
                            Console.WriteLine(text);
                        }
                    }
                }
            }

            // Return our JSON deserialized into an object
            return JsonConvert.DeserializeObject<CodeEntryConfirmationObject>(rawResponse);
        }

        /// <summary>
        /// Only emptiness is checked locally; whether the code exists, has expired or was redeemed
        /// is left to the server.
        /// </summary>
        public override void AddValidations()
        {
            customerCode.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "A valid code is required."
            });

            Validatables.Add(customerCode);
        }
    }
}
