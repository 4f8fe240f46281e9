/*
 * Exercises the invitations tab end to end. StartAsync starts the server, optionally changes its
 * records, signs in, launches the app and waits until the carousel shows the first page of cards.
 * Helpers find cards by promotion id through their binding contexts, wait for expand animations to
 * settle and open the detail page. Visible and Shows count only views whose visual ancestors up to
 * the page are all shown. Outcomes are checked on screen and in the server's invitation records,
 * which several tests change mid-test to reach refusals and review states.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using WelbeNia.Models;
using WelbeNia.ViewModels;
using WelbeNia.Views;
using Xamarin.Forms;
using Xunit;

namespace WelbeNia.Tests
{
    public class InvitationTests
    {
        /// <summary>
        /// Ids of the first page of active cards in carousel order, in the form Loaded joins them.
        /// </summary>
        const string FirstPage = "102,106,105,101,107";

        /// <summary>
        /// Single throws while the carousel is missing; inside Until probes that only means "not
        /// yet".
        /// </summary>
        static CarouselView Carousel => Screen.All<CarouselView>(Screen.Current).Single();

        // The ids of the cards shown once the spinner stops.
        static string Loaded() => Screen.All<ActivityIndicator>(Screen.Current).Single().IsRunning ? null
            : string.Join(",", Screen.All<Frame>(Carousel).Where(f => f.Parent == Carousel).Select(f => ((PromotionDetailViewModel)f.BindingContext).Promotion.Id));

        /// <summary>
        /// The card grid is found by its StyleId and by the id of the promotion bound to it, so
        /// nested grids of other styles are skipped.
        /// </summary>
        static Grid Card(string id) => Screen.All<Grid>(Carousel).Single(g => g.StyleId == "PromotionGrid" && ((PromotionDetailViewModel)g.BindingContext).Promotion.Id == id);

        /// <summary>
        /// Climbs from the element to its page. Any hidden visual element on the way hides it,
        /// non-visual elements are passed over, and reaching a Page ends the climb as visible.
        /// </summary>
        static bool Visible(Element e) => e is Page || (!(e is VisualElement v) || v.IsVisible) && Visible(e.Parent);

        /// <summary>
        /// Needs an exact text match and visibility of every ancestor, unlike Screen.Texts, which
        /// checks only the label itself.
        /// </summary>
        static bool Shows(string text) => Screen.All<Label>(Screen.Current).Any(l => l.Text == text && Visible(l));

        static void Press(Page page, string text)
        {
            // Screen.Press would also press a hidden button, so visibility is asserted first.
            Assert.True(Visible(Screen.All<Button>(page).Single(b => b.Text == text)));
            Screen.Press(page, text);
        }

        static async Task<Backend> StartAsync(Action<Backend> arrange = null)
        {
            var backend = await Backend.StartAsync();
            // Runs after the server starts but before sign-in and launch, so changed records are
            // already in place for the first load.
            arrange?.Invoke(backend);
            await backend.SignInAsync();
            Screen.Launch();
            Assert.True(await Screen.Until(() => Loaded() == FirstPage));
            return backend;
        }

        /// <summary>
        /// Requires the list page's animation flag to be off and the card's details frame to be in
        /// the expected state. The cast fails once another page is on top, which Until treats as
        /// "not yet".
        /// </summary>
        static bool Settled(Grid card, bool expanded) => !((PromotionListPage)Screen.Current).isAnimating && card.FindByName<Frame>("PromotionDetails").IsVisible == expanded;

        static async Task<PromotionDetailPage> OpenAsync(string id)
        {
            var card = Card(id);
            Screen.Tap(card);
            Assert.True(await Screen.Until(() => Settled(card, true)));
            // The link is a label with a tap recognizer inside the expanded card.
            Screen.TapText(card, "View Invitation");
            return await Screen.PageAsync<PromotionDetailPage>();
        }

        /// <summary>
        /// A toast counts only once no loading indicator shows, so the text is the last toast after
        /// the request has finished.
        /// </summary>
        static Task<bool> Toasted(string text) => Screen.Until(() => !UserDialogs.IsLoading && UserDialogs.LastToast == text);

        /// <summary>
        /// The server's own record, which the app's requests read and change; editing it alters
        /// what the app sees next.
        /// </summary>
        static ApiServer.Invitation OnServer(Backend b, string id) => b.State.Invitations.Single(i => i.Id == id);

        [Fact]
        public async Task The_tab_shows_the_first_page_of_active_invitations()
        {
            await using var backend = await StartAsync();

            Assert.True(Shows("Pitmaster's table"));
        }

        [Fact]
        public async Task History_shows_the_ended_invitations()
        {
            await using var backend = await StartAsync();

            Screen.TapText(Screen.Current, "History");

            // History replaces the cards with the ended invitations.
            Assert.True(await Screen.Until(() => Loaded() == "108,103"));
        }

        [Fact]
        public async Task Reaching_the_last_card_appends_the_next_page()
        {
            await using var backend = await StartAsync();

            // Moving to the last card should load page two and append its single card after the
            // first five.
            Carousel.CurrentItem = Carousel.ItemsSource.Cast<object>().Last();

            Assert.True(await Screen.Until(() => Loaded() == FirstPage + ",104"));
        }

        [Fact]
        public async Task A_member_without_invitations_sees_the_empty_message()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync("cleo.diaz@example.com", "Diaz$pass1");
            Screen.Launch();

            // Loaded gives an empty string rather than null once the spinner stops with no cards,
            // so Until can accept it.
            Assert.True(await Screen.Until(() => Loaded() == "" && Shows("No Active Invitations")));
        }

        [Fact]
        public async Task Tapping_a_card_expands_it_and_marks_it_viewed_once()
        {
            await using var backend = await StartAsync();
            var card = Card("101");
            var invitation = OnServer(backend, "101");

            Screen.Tap(card);
            // The server's viewed flag is set on the first expand.
            Assert.True(await Screen.Until(() => Settled(card, true) && invitation.DidViewCast));

            // The flag is cleared by hand. A collapse and a second expand must leave it false, so
            // viewing is reported only once per card.
            invitation.DidViewCast = false;
            Screen.Tap(card);
            Assert.True(await Screen.Until(() => Settled(card, false)));
            Screen.Tap(card);
            Assert.True(await Screen.Until(() => Settled(card, true)));
            Assert.False(invitation.DidViewCast);
            var other = Card("102");
            Screen.Tap(other);
            Assert.True(await Screen.Until(() => Settled(other, true)));
        }

        [Fact]
        public async Task Todays_deadline_is_shown_on_the_local_day()
        {
            var zone = Environment.GetEnvironmentVariable("TZ");
            // The runtime takes the local zone from TZ. ClearCachedData drops the cached zone so
            // the change takes effect, and the finally block restores both.
            Environment.SetEnvironmentVariable("TZ", "Pacific/Kiritimati");
            TimeZoneInfo.ClearCachedData();
            try
            {
                // Just after local midnight, fourteen hours ahead of UTC: still yesterday in UTC.
                await using var backend = await StartAsync(b => OnServer(b, "101").EarliestEndDate = DateTime.Today.AddSeconds(1).ToUniversalTime());

                // One second after local midnight on day D is 10:00:01 UTC on day D-1. The
                // deadline label, found as the one whose text equals its DeadlineDescription, must
                // still start with "Deadline: ".
                Assert.StartsWith("Deadline: ", Screen.All<Label>(Card("101")).Single(l => l.Text == ((PromotionDetailViewModel)l.BindingContext).DeadlineDescription).Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public async Task The_detail_page_shows_the_title_and_the_time_texts_in_their_colour()
        {
            await using var backend = await StartAsync();

            var page = await OpenAsync("101");

            Assert.True(Shows("Two-for-one brunch") && Shows("Open"));
            // Two hours left falls in the one-to-five-hour band, hence orange.
            Assert.Equal(Color.Orange, Screen.All<Label>(page).Single(l => l.Text == "Expires 2 hours from now").TextColor);
            // Contains runs on the joined texts, so each caption may be part of a longer label.
            Assert.All(new[] { "Expires:", "Starts:", "Ends:" }, text => Assert.Contains(text, Screen.Texts(page)));
        }

        [Fact]
        public async Task Accept_accepts_the_invitation()
        {
            await using var backend = await StartAsync();
            var page = await OpenAsync("101");

            Press(page, "Accept");

            // Polls until the view model, the visible status and the server record all agree.
            Assert.True(await Screen.Until(() => page.ViewModel.Promotion.IsAccepted && Shows("Accepted") && OnServer(backend, "101").IsAccepted));
        }

        [Fact]
        public async Task Check_in_asks_first_and_checks_in_only_on_YES()
        {
            await using var backend = await StartAsync();
            var page = await OpenAsync("102");

            // Subscribed before the press, since NextAlert only sees alerts raised after it is
            // called.
            var alert = Screen.NextAlert();
            Press(page, "Check In");
            Assert.Equal("CANCEL", (await alert).Cancel);
            (await alert).SetResult(false);
            // Answering no must leave the server untouched; Until waits the full 500 ms and
            // returns false.
            Assert.False(await Screen.Until(() => OnServer(backend, "102").HasArrived, 500));
            // The first subscription ended with its alert, so the second press needs a new one.
            alert = Screen.NextAlert();
            Press(page, "Check In");
            (await alert).SetResult(true);

            Assert.True(await Screen.Until(() => page.ViewModel.Promotion.HasArrived && OnServer(backend, "102").HasArrived));
        }

        [Fact]
        public async Task Arrived_records_the_car_and_shows_the_arrival_then_Back_closes()
        {
            await using var backend = await StartAsync();
            var detail = await OpenAsync("102");

            Press(detail, "Arrive");
            var page = await Screen.PageAsync<ArrivedPage>();
            // Entries are found by placeholder, and the typed values must reach the server record.
            Screen.Entry(page, "Car type").Text = "Red hatchback";
            Screen.Entry(page, "Car location").Text = "Bay 2";
            Press(page, "Arrived");

            var invitation = OnServer(backend, "102");
            // Polls for the arrival message, the reference shown with it and the stored car
            // location together.
            Assert.True(await Screen.Until(() => Shows("You have arrived") && Shows("LSG-102") && invitation.CarLocation == "Bay 2"));
            Assert.Equal("Red hatchback", invitation.CarType);
            Press(page, "Back");
            // Back leaves the arrival page and returns to the same detail instance.
            Assert.Same(detail, await Screen.PageAsync<PromotionDetailPage>());
        }

        [Fact]
        public async Task Arrive_on_an_arrival_the_server_has_opens_review_mode_which_Back_leaves()
        {
            await using var backend = await StartAsync();
            var detail = await OpenAsync("102");
            var invitation = OnServer(backend, "102");
            (invitation.HasArrived, invitation.CarType) = (true, "Green van");

            Press(detail, "Arrive");
            var page = await Screen.PageAsync<ArrivedPage>();
            Assert.True(await Screen.Until(() => Shows("Green van") && !Shows("You have arrived")));

            Press(page, "Back");
            // In review mode Back switches the same page to the arrival view instead of leaving
            // it.
            Assert.True(await Screen.Until(() => Shows("You have arrived") && !Shows("Green van")));
            Assert.Same(page, Screen.Current);
        }

        [Fact]
        public async Task Arrive_without_an_answer_stays_on_the_detail_and_is_no_longer_busy()
        {
            // No await using here, because the server is stopped before Arrive so the request gets
            // no answer.
            var backend = await StartAsync();
            var detail = await OpenAsync("102");
            await backend.DisposeAsync();

            Press(detail, "Arrive");

            // Checked right after the press with no wait, so IsBusy must be set before the request
            // completes.
            Assert.True(detail.ViewModel.IsBusy);
            Assert.True(await Screen.Until(() => !detail.ViewModel.IsBusy));
            Assert.Same(detail, Screen.Current);
        }

        [Fact]
        public async Task The_time_colour_follows_the_bands()
        {
            // Invitation 107 is made unaccepted before the first load. The five first-page cards,
            // in carousel order, are then expected to cover the five bands.
            await using var backend = await StartAsync(b => OnServer(b, "107").IsAccepted = false);

            // accepted, expired, under 1 hour, 1 to 5 hours, 5 hours and more
            Assert.Equal(new[] { Color.Gray, Color.Black, Color.Red, Color.Orange, Color.Green },
                Screen.All<Label>(Carousel).Where(l => l.Text == ((PromotionDetailViewModel)l.BindingContext).TimeDescription).Select(l => l.TextColor));
        }

        [Fact]
        public async Task Accept_refusals_toast_their_reason()
        {
            await using var backend = await StartAsync();
            var page = await OpenAsync("106");

            Press(page, "Accept");
            // The first press on invitation 106 is refused as expired.
            Assert.True(await Toasted("This invitation expired, sorry!"));
            // Marking it accepted on the server changes the refusal on the next press, while the
            // app's copy stays unaccepted.
            OnServer(backend, "106").IsAccepted = true;
            Press(page, "Accept");
            Assert.True(await Toasted("This invitation appears to be invalid, sorry!"));
            Assert.False(page.ViewModel.Promotion.IsAccepted);

            // A detail page for an id the server does not hold, pushed onto the current navigation
            // stack.
            var other = new PromotionDetailPage(new PromotionDetailViewModel(new Promotion { Id = "201" }));
            await page.Navigation.PushAsync(other);
            Press(other, "Accept");
            Assert.True(await Toasted("This invitation was not found, sorry!"));
        }
    }
}
