using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using FCMClient;
using WelbeNia.Helpers;
using WelbeNia.Views;
using Xamarin.Forms;
using Xunit;

namespace WelbeNia.Tests
{
    public class AccountTests
    {
        static async Task<LoginPage> SignedOutAsync()
        {
            Screen.Launch();
            return await Screen.PageAsync<LoginPage>();
        }

        static void Fill(Page page, string email, string password)
        {
            Screen.Entry(page, "Email").Text = email;
            Screen.Entry(page, "Password").Text = password;
        }

        [Fact]
        public async Task Signing_in_stores_the_token_registers_the_device_and_shows_the_main_tabs()
        {
            await using var backend = await Backend.StartAsync();
            var login = await SignedOutAsync();
            DependencyService.Get<Settings>().CurrentUser = null;
            new WelbeNiaFirebaseMessagingService().OnNewToken("device-1");

            Fill(login, Backend.Email, Backend.Password);
            Screen.Press(login, "Sign In");

            Assert.IsType<PromotionListPage>(await Screen.PageAsync<PromotionListPage>());
            Assert.True(Settings.IsAuthenticated());
            Assert.NotNull(await Screen.Until(() => backend.State.DeviceRegistrations.SingleOrDefault(d => d.DeviceToken == "device-1" && d.PatronId == "1")));
            Assert.Equal("Anna", (await Screen.Until(() => DependencyService.Get<Settings>().CurrentUser))?.FirstName);
        }

        [Fact]
        public async Task Signing_in_with_a_wrong_password_or_no_server_says_so_and_stays()
        {
            await using var backend = await Backend.StartAsync();
            var login = await SignedOutAsync();

            Fill(login, Backend.Email, "Wrong#2024");
            Screen.Press(login, "Sign In");
            Assert.Contains("That email / password combination doesn't appear to exist.", await Screen.Until(() => Screen.Texts(login).Contains("combination") ? Screen.Texts(login) : null));

            await backend.DisposeAsync();
            Screen.Press(login, "Sign In");
            Assert.Equal("No connectivity...", await Screen.Until(() => UserDialogs.LastToast));
            Assert.False(Settings.IsAuthenticated());
            Assert.Same(login, Screen.Current);
        }

        [Fact]
        public async Task Creating_an_account_signs_the_new_member_in()
        {
            await using var backend = await Backend.StartAsync();
            Screen.Press(await SignedOutAsync(), "Create an account");
            var form = await Screen.PageAsync<RegistrationUserInfoPage>();

            Screen.Entry(form, "First name").Text = "Dora";
            Screen.Entry(form, "Last name").Text = "Evans";
            Fill(form, "dora.evans@example.com", "Evans#2024");
            Screen.All<Switch>(form).Single().IsToggled = true;
            Screen.Press(form, "Register");

            await Screen.PageAsync<PromotionListPage>();
            Assert.True(Settings.IsAuthenticated());
            Assert.Contains(backend.State.Patrons, p => p.Email == "dora.evans@example.com" && p.FirstName == "Dora");
        }

        [Fact]
        public async Task Sign_up_sends_nothing_without_the_terms_and_shows_field_and_server_errors()
        {
            await using var backend = await Backend.StartAsync();
            Screen.Press(await SignedOutAsync(), "Create an account");
            var form = await Screen.PageAsync<RegistrationUserInfoPage>();
            var patrons = backend.State.Patrons.Count;

            Fill(form, Backend.Email, "Evans#2024");
            Screen.Press(form, "Register");
            Assert.DoesNotContain("Your first name is required.", Screen.Texts(form));

            Screen.All<Switch>(form).Single().IsToggled = true;
            Screen.Press(form, "Register");
            Assert.Contains("Your first name is required.", Screen.Texts(form));
            Assert.Contains("Your last name is required.", Screen.Texts(form));

            Screen.Entry(form, "First name").Text = "Anna";
            Screen.Entry(form, "Last name").Text = "Other";
            Screen.Press(form, "Register");
            Assert.NotNull(await Screen.Until(() => Screen.Texts(form).Contains("This email is already registered.") ? form : null));
            Assert.Equal(patrons, backend.State.Patrons.Count);
            Assert.Same(form, Screen.Current);
        }

        [Fact]
        public async Task Sign_up_shows_the_terms_and_the_privacy_policy()
        {
            await using var backend = await Backend.StartAsync();
            Screen.Press(await SignedOutAsync(), "Create an account");
            var form = await Screen.PageAsync<RegistrationUserInfoPage>();

            Screen.Press(form, "Terms");
            Assert.Contains(new TOS().tos, Screen.Texts(await Screen.PageAsync<TOSPage>()));

            await form.Navigation.PopAsync();
            Screen.Press(form, "Privacy");
            var privacy = await Screen.PageAsync<PrivacyPage>();
            Assert.Equal("https://rewards.example/Home/Privacy", ((UrlWebViewSource)Screen.All<WebView>(privacy).Single().Source).Url);
        }

        [Fact]
        public async Task Resetting_the_password_checks_the_email_then_confirms_and_goes_back()
        {
            await using var backend = await Backend.StartAsync();
            var login = await SignedOutAsync();
            Screen.Press(login, "Forgot your password?");
            var reset = await Screen.PageAsync<ForgotPasswordPage>();

            Screen.Entry(reset, "Email").Text = "anna.example.com";
            Screen.Press(reset, "Send");
            Assert.Contains("An email is required.", Screen.Texts(reset));
            Assert.Empty(backend.State.PasswordResets);

            Screen.Entry(reset, "Email").Text = Backend.Email;
            var alert = Screen.NextAlert();
            Screen.Press(reset, "Send");
            Assert.Equal("Sent!", (await alert).Title);
            (await alert).SetResult(true);

            Assert.Same(login, await Screen.PageAsync<LoginPage>());
            Assert.Contains(Backend.Email, backend.State.PasswordResets);
        }
    }
}
