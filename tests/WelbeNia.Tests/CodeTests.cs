/*
 * Drives the app's business-code entry from the screen against a local test server. Each test
 * starts the server, signs in or stays signed out, and launches the app. It then types into the
 * code field, presses a button and polls the visible labels, the current page or the server's
 * state for the outcome. EnterCodeTabAsync and Submit hold the shared steps of the tab flow.
 * Failure cases replace the auth token or stop the server part-way to reach the app's error
 * messages.
 */
using System.Linq;
using System.Threading.Tasks;
using WelbeNia.ViewModels;
using WelbeNia.Views;
using Xamarin.Forms;
using Xunit;

namespace WelbeNia.Tests
{
    public class CodeTests
    {
        /// <summary>
        /// Sign-in must come before Launch so the app starts authenticated and shows the tabbed
        /// main page. The main page is a navigation page whose current page is the tab container,
        /// and the first tab is picked before waiting for the code entry page.
        /// </summary>
        static async Task<EnterNewCodePage> EnterCodeTabAsync(Backend backend)
        {
            await backend.SignInAsync();
            Screen.Launch();
            var tabs = (NavTabbedPage)((NavigationPage)Application.Current.MainPage).CurrentPage;
            tabs.CurrentPage = tabs.Children[0];
            return await Screen.PageAsync<EnterNewCodePage>();
        }

        /// <summary>
        /// Finds the entry by its placeholder and the button by its caption; Screen throws when
        /// either is missing or not unique.
        /// </summary>
        static void Submit(Page page, string code, string button)
        {
            Screen.Entry(page, "Business code").Text = code;
            Screen.Press(page, button);
        }

        [Fact]
        public async Task A_valid_code_is_registered_confirmed_and_its_business_joins_my_spots()
        {
            await using var backend = await Backend.StartAsync();
            // The code is typed in lower case, but the confirmation is expected to show it
            // upper-cased.
            Submit(await EnterCodeTabAsync(backend), "welcome10", "Submit");

            var confirmation = await Screen.PageAsync<CodeEntryConfirmationPage>();
            Assert.Contains("Capitol Books", Screen.Texts(confirmation));
            Assert.Contains("WELCOME10", Screen.Texts(confirmation));

            Screen.Press(confirmation, "Continue");
            // Continue leads back to the tabs; the promotion list sits in a navigation page inside
            // the tabs, hence two steps up to reach them.
            var tabs = await Screen.Until(() => (Screen.Current as PromotionListPage)?.Parent?.Parent as NavTabbedPage);
            // The third tab holds the blackboards, and the redeemed code's business must show up
            // there marked as patron, so the list is polled rather than read once.
            tabs.CurrentPage = tabs.Children[2];
            var blackboards = await Screen.PageAsync<BlackboardsPage>();
            Assert.True(await Screen.Until(() => blackboards.ViewModel.Blackboards.Items.Any(b => b.BusinessName == "Capitol Books" && b.IsPatron)));
        }

        [Fact]
        public async Task Back_on_the_confirmation_returns_to_the_code_entry()
        {
            await using var backend = await Backend.StartAsync();
            var entry = await EnterCodeTabAsync(backend);
            Submit(entry, "WELCOME10", "Submit");

            Screen.Press(await Screen.PageAsync<CodeEntryConfirmationPage>(), "Back");

            // Back must return the very same entry page instance, not a new one.
            Assert.Same(entry, await Screen.PageAsync<EnterNewCodePage>());
        }

        [Theory]
        [InlineData("SPRING19", "This code is expired")]
        [InlineData("BLUEDOOR1", "This code has already been redeemed")]
        [InlineData("NOSUCH1", "This code is invalid")]
        [InlineData("", "A valid code is required.")]
        public async Task A_refused_code_stays_on_the_entry_with_its_reason(string code, string reason)
        {
            await using var backend = await Backend.StartAsync();
            var entry = await EnterCodeTabAsync(backend);

            Submit(entry, code, "Submit");

            // Until needs a non-null value, so the probe returns the page once its labels contain
            // the reason.
            Assert.NotNull(await Screen.Until(() => Screen.Texts(entry).Contains(reason) ? entry : null));
            Assert.Same(entry, Screen.Current);
            // Compares the server's count of codes redeemed by member id "1" with a fixed figure,
            // so a refused code must not add a redemption.
            Assert.Equal(2, backend.State.Codes.Count(c => c.RedeemedBy == "1"));
        }

        [Fact]
        public async Task A_code_the_server_cannot_check_or_register_stays_on_the_entry_and_says_so()
        {
            // No await using here, because the server is disposed by hand part-way so that the
            // second submission has nothing to reach.
            var backend = await Backend.StartAsync();
            var entry = await EnterCodeTabAsync(backend);
            // A token the server did not issue leaves the server reachable, and this case must
            // give the registration message. Stopping the server later gives the check message
            // instead.
            Helpers.Settings.AuthToken = "revoked";

            Submit(entry, "WELCOME10", "Submit");
            Assert.NotNull(await Screen.Until(() => Screen.Texts(entry).Contains("This code could not be registered, please try again") ? entry : null));

            await backend.DisposeAsync();
            Submit(entry, "WELCOME10", "Submit");
            Assert.NotNull(await Screen.Until(() => Screen.Texts(entry).Contains("This code could not be checked, please try again") ? entry : null));
            Assert.Same(entry, Screen.Current);
        }

        [Fact]
        public async Task The_sign_up_code_entry_goes_on_to_the_member_form_only_with_a_valid_code_it_could_check()
        {
            await using var backend = await Backend.StartAsync();
            Screen.Launch();
            await Screen.PageAsync<LoginPage>();
            // The sign-up code entry is pushed by hand onto the login page's navigation stack with
            // a fresh view model; its button is Continue rather than Submit.
            var entry = new RegistrationCodeEntryPage(new CodeEntryViewModel());
            await Application.Current.MainPage.Navigation.PushAsync(entry);

            Submit(entry, "RIVER22", "Continue");
            Assert.NotNull(await Screen.Until(() => Screen.Texts(entry).Contains("This code has already been redeemed") ? entry : null));

            Submit(entry, "WELCOME10", "Continue");
            // Only the valid code moves on to the member form.
            await Screen.PageAsync<RegistrationUserInfoPage>();

            // The form is popped to bring the entry back before the server stops, so the third try
            // can only fail for want of an answer.
            await Application.Current.MainPage.Navigation.PopAsync();
            await backend.DisposeAsync();
            Submit(entry, "WELCOME10", "Continue");
            Assert.NotNull(await Screen.Until(() => Screen.Texts(entry).Contains("This code could not be checked, please try again") ? entry : null));
        }
    }
}
