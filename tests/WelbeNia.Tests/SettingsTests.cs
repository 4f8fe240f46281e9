/*
 * Covers the settings page, sign-out and the member's business list against the local server.
 * OpenSettingsAsync waits for the main tabs and activates their toolbar item. Tests then check
 * switches and labels on screen along with the server's patron and device records. Stopping the
 * server before or after the page opens reaches the offline and failed-logout paths. A new push
 * token handed to the messaging service sets up the device registration that logging out removes.
 */
using System.Linq;
using System.Threading.Tasks;
using FCMClient;
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.ViewModels;
using WelbeNia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace WelbeNia.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The settings icon of the main tabs, tapped.
        /// </summary>
        static async Task<SettingsPage> OpenSettingsAsync()
        {
            // The promotion list sits in a navigation page inside the tabs, hence two steps up;
            // the tabs must carry exactly one toolbar item.
            var tabs = await Screen.Until(() => (Screen.Current as PromotionListPage)?.Parent?.Parent as NavTabbedPage);
            ((IMenuItemController)tabs.ToolbarItems.Single()).Activate();
            return await Screen.PageAsync<SettingsPage>();
        }

        [Fact]
        public async Task Settings_load_the_two_preferences_and_a_toggle_saves_both()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();
            var settings = await OpenSettingsAsync();

            // Waits for exactly two switches, which are absent when the preferences cannot load;
            // until then the probe gives null.
            var switches = await Screen.Until(() => Screen.All<Switch>(settings).ToList() is { Count: 2 } found ? found : null);
            // The status label is stripped if shown, so only the two captions are compared.
            Assert.Equal("Mobile Notifications\nEmail Notifications", Screen.Texts(settings).Replace("Not Connected\n", ""));
            // Mobile off and email on, matching what the server holds.
            Assert.Equal(new[] { false, true }, switches.Select(s => s.IsToggled));
            switches[0].IsToggled = true;

            var anna = backend.State.Patrons.Single(p => p.Id == "1");
            // Toggling one switch saves both values: the toggled one becomes true and the email
            // one stays true.
            Assert.True(await Screen.Until(() => anna.ReceiveNotifications));
            Assert.True(anna.ReceiveEmails);
        }

        [Fact]
        public async Task Settings_without_an_answer_show_the_offline_state()
        {
            var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();
            // Stopped after launch but before the page opens, so loading the preferences gets no
            // answer.
            await backend.DisposeAsync();

            var settings = await OpenSettingsAsync();

            Assert.True(await Screen.Until(() => Screen.Texts(settings).Contains("Not Connected")));
            Assert.Empty(Screen.All<Switch>(settings));
        }

        [Fact]
        public async Task Logging_out_deletes_the_device_token_clears_the_sign_in_and_shows_the_login()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();
            // A new push token makes the app register it with the server; the wait below only
            // paces the test and is not asserted.
            new WelbeNiaFirebaseMessagingService().OnNewToken("device-9");
            await Screen.Until(() => backend.State.DeviceRegistrations.Any(d => d.DeviceToken == "device-9"));

            Screen.Press(await OpenSettingsAsync(), "Log out");

            await Screen.PageAsync<LoginPage>();
            Assert.False(Settings.IsAuthenticated());
            // Logging out must remove the server registration and clear the stored device token.
            Assert.True(await Screen.Until(() => !backend.State.DeviceRegistrations.Any(d => d.DeviceToken == "device-9")));
            Assert.True(await Screen.Until(() => Settings.DeviceToken == null));
        }

        [Fact]
        public async Task Logging_out_without_an_answer_keeps_the_device_token_whose_registration_stays()
        {
            var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();
            new WelbeNiaFirebaseMessagingService().OnNewToken("device-9");
            await Screen.Until(() => backend.State.DeviceRegistrations.Any(d => d.DeviceToken == "device-9"));
            var settings = await OpenSettingsAsync();
            // Stopped after the page is open, so only the logout request goes unanswered.
            await backend.DisposeAsync();

            Screen.Press(settings, "Log out");

            await Screen.PageAsync<LoginPage>();
            // Logout still shows the login page, but the device token must stay set for a full
            // second, and Until returns false on timeout.
            Assert.False(await Screen.Until(() => Settings.DeviceToken == null, 1000));
        }

        [Fact]
        public async Task The_members_businesses_load_and_one_opens_on_the_map()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();
            var customers = new PatronCustomersViewModel();

            customers.LoadItemsCommand.Execute(null);
            // The command loads asynchronously, so the test waits for IsBusy to clear and the list
            // to fill before reading it.
            await Screen.Until(() => !customers.IsBusy && customers.Customers.Count > 0);
            // Names are sorted before comparison, so load order does not matter.
            Assert.Equal(new[] { "Blue Door Cafe", "Lone Star Grill" }, customers.Customers.Select(c => c.BusinessName).OrderBy(n => n));

            var detail = new CustomerDetailViewModel(new CustomerRedeemedCodes { Customer = customers.Customers.Single(c => c.BusinessName == "Blue Door Cafe") });
            detail.LaunchMapCommand.Execute(null);
            // The map link is a geo URI whose query is the business name and address form-encoded,
            // with spaces as + and the comma as %2C. Until waits for Launcher.LastOpened to hold
            // it.
            Assert.Equal("geo:0,0?q=Blue+Door+Cafe+100+Congress+Ave+Austin%2C+TX+78701", (await Screen.Until(() => Launcher.LastOpened?.OriginalString.Contains("Blue+Door") == true ? Launcher.LastOpened : null))?.OriginalString);
        }
    }
}
