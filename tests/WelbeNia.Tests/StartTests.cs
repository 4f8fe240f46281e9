/*
 * These xUnit tests start a backend and launch the app through Screen for each scenario. They
 * check that the first page depends on sign-in, that Firebase push messages become notifications
 * whose tap opens the right invitation, and that new tokens reach both the hub and the backend.
 * Screen.Until is awaited wherever a value arrives asynchronously after launch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using FCMClient;
using Firebase.Messaging;
using WelbeNia.Helpers;
using WelbeNia.ViewModels;
using WelbeNia.Views;
using WindowsAzure.Messaging;
using Xamarin.Forms;
using Xunit;

namespace WelbeNia.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task Signed_out_the_app_starts_on_the_login_page()
        {
            await using var backend = await Backend.StartAsync();

            Screen.Launch();

            Assert.IsType<LoginPage>(Assert.IsType<NavigationPage>(Xamarin.Forms.Application.Current.MainPage).CurrentPage);
            // Screen.Current must be the root of the navigation stack, the same page the
            // NavigationPage shows.
            Assert.Same(Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack[0], Screen.Current);
        }

        [Fact]
        public async Task Signed_in_the_app_starts_on_the_invitations_tab_and_fetches_the_member()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            var settings = DependencyService.Get<Settings>();
            // Clearing the stored user makes the later check prove the member was fetched after
            // launch rather than left over; clearing is skipped when no Settings is registered.
            if (settings != null)
                settings.CurrentUser = null;

            Screen.Launch();

            var tabs = Assert.IsType<NavTabbedPage>(Assert.IsType<NavigationPage>(Xamarin.Forms.Application.Current.MainPage).CurrentPage);
            Assert.Equal("Invitations", tabs.CurrentPage.Title);
            Assert.IsType<PromotionListPage>(Screen.Current);
            // The ?. turns a missing user into a failed assertion rather than a
            // NullReferenceException.
            Assert.Equal("Anna", (await Screen.Until(() => DependencyService.Get<Settings>().CurrentUser))?.FirstName);
        }

        [Fact]
        public async Task A_push_with_an_invitation_posts_a_notification_whose_tap_shows_that_invitation_not_an_earlier_one()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();
            var service = new WelbeNiaFirebaseMessagingService();

            // Invitation 102 arrives first, so a tap that still carried its id would open the
            // wrong detail page.
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "PromotionId", "102" } }, new RemoteMessage.Notification("Earlier invitation", "Pitmaster's table")));
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "PromotionId", "101" } }, new RemoteMessage.Notification("New invitation", "Two-for-one brunch")));

            // Single requires the second message to replace the first notification rather than add
            // another.
            var posted = Assert.Single(NotificationManager.FromContext(service).GetActiveNotifications());
            Assert.Equal("LcPushNotification", posted.Notification.ChannelId);
            Assert.Equal("New invitation", posted.Notification.Extras.GetString(Notification.ExtraTitle));
            posted.Notification.ContentIntent.Send();
            // A stack count of 2 means the detail page was pushed on the root, and its carousel
            // must show invitation 101.
            Assert.True(await Screen.Until(() => Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.Count == 2
                && (Screen.All<CarouselView>(Screen.Current).Single().CurrentItem as PromotionDetailViewModel)?.Promotion.Id == "101"));
        }

        [Fact]
        public async Task A_message_without_a_notification_part_posts_nothing()
        {
            await using var backend = await Backend.StartAsync();
            Screen.Launch();
            var service = new WelbeNiaFirebaseMessagingService();
            var shade = NotificationManager.FromContext(service);
            // The snapshot lets the comparison ignore notifications already active before this
            // message.
            var before = shade.GetActiveNotifications().Select(n => n.Notification).ToList();

            // The notification part is null while the data still names a promotion.
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "PromotionId", "101" } }, null));

            Assert.Equal(before, shade.GetActiveNotifications().Select(n => n.Notification));
        }

        [Fact]
        public async Task A_new_token_is_registered_with_the_hub_and_sent_to_the_backend_when_signed_in()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            Screen.Launch();

            new WelbeNiaFirebaseMessagingService().OnNewToken("token-a");

            // The token must be registered with the hub named WelbeNiaNotificationHub and stored
            // in the static DeviceToken.
            Assert.Contains(NotificationHub.RegistrationsOf("WelbeNiaNotificationHub"), r => r.PNSHandle == "token-a");
            Assert.Equal("token-a", Settings.DeviceToken);
            // The backend record arrives asynchronously and must belong to patron 1 on Android.
            var registration = await Screen.Until(() => backend.State.DeviceRegistrations.SingleOrDefault(d => d.DeviceToken == "token-a"));
            Assert.Equal(("1", "Android"), (registration?.PatronId, registration?.Platform));
        }
    }
}
