/*
 * Drives the blackboards tab against a started backend: the strip of list chips (My Spots, My
 * Favorites and the cities from the server), the carousel of business cards, favourites, map
 * links, and the offline and empty notices. Open selects the third tab of the launched app and
 * returns its page. The static helpers read the UI back as strings: chips as label texts with a
 * star on the active one, cards as business names. Shows counts a list as loaded only when the
 * names match and neither the activity indicator nor the refresh view is still running, so tests
 * wait on it instead of on a fixed delay.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using WelbeNia.Controls;
using WelbeNia.Models;
using WelbeNia.UserControls;
using WelbeNia.ViewModels;
using WelbeNia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace WelbeNia.Tests
{
    public class BlackboardTests
    {
        /// <summary>
        /// These are the spots of the member who signs in by default, in the order the carousel
        /// shows them.
        /// </summary>
        const string MySpots = "Blue Door Cafe,Lone Star Grill";

        static BlackboardsPage Open()
        {
            Screen.Launch();
            // The main page is a NavigationPage whose current page is the tab bar. Index 2 is
            // expected to be the blackboards tab, which the IsType assertion checks.
            var tabs = (NavTabbedPage)((NavigationPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage;
            tabs.CurrentPage = tabs.Children[2];
            return Assert.IsType<BlackboardsPage>(Screen.Current);
        }

        /// <summary>
        /// Signed in, on the blackboards tab, once My Spots and the city chips are shown.
        /// </summary>
        static async Task<BlackboardsPage> OpenLoadedAsync(Backend backend)
        {
            await backend.SignInAsync();
            var page = Open();
            await Screen.Until(() => Shows(page, MySpots) && ChipTexts(page).Contains("Austin"));
            return page;
        }

        /// <summary>
        /// Each item the CollectionView realizes is a Frame that wraps the chip's own Frame. The
        /// inner one is returned because its border colour marks the active chip and because the
        /// tests tap it.
        /// </summary>
        static List<Frame> Chips(Page page) => ((IElementController)Screen.All<CollectionView>(page).Single()).LogicalChildren.Select(c => (Frame)((Frame)c).Content).ToList();

        /// <summary>
        /// For example, the strip first reads My Spots*,My Favorites,Austin,San Antonio: each chip
        /// gives its last label's text, with * added when its border has the Primary resource
        /// colour.
        /// </summary>
        static string ChipTexts(Page page) => string.Join(",", Chips(page).Select(c => Screen.All<Label>(c).Last().Text + (c.BorderColor == (Color)Xamarin.Forms.Application.Current.Resources["Primary"] ? "*" : "")));

        static CarouselView Carousel(Page page) => Screen.All<CarouselView>(page).Single();

        static List<Frame> Cards(Page page) => ((IElementController)Carousel(page)).LogicalChildren.Cast<Frame>().ToList();

        static string Names(Page page) => string.Join(",", Cards(page).Select(c => ((BlackboardDetailsViewModel)c.BindingContext).BusinessName));

        static bool Shows(Page page, string names) => Names(page) == names && !Screen.All<ActivityIndicator>(page).Single().IsRunning && !Screen.All<RefreshView>(page).Single().IsRefreshing;

        /// <summary>
        /// Returns the parent of the EmptyMessage with that text, because the notice tests check
        /// the parent's visibility.
        /// </summary>
        static View Notice(Page page, string message) => (View)Screen.All<EmptyMessage>(page).Single(m => m.Message == message).Parent;

        /// <summary>
        /// Always reports no connection. A test installs it as CrossConnectivity.Current and
        /// restores the previous one afterwards.
        /// </summary>
        class Offline : IConnectivity
        {
            public bool IsConnected => false;
        }

        [Fact]
        public async Task Appearing_fills_the_chips_and_loads_my_spots()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();

            var page = Open();

            Assert.True(await Screen.Until(() => Shows(page, MySpots) && ChipTexts(page) == "My Spots*,My Favorites,Austin,San Antonio"));
        }

        [Fact]
        public async Task Refreshing_the_chips_without_an_answer_keeps_the_cities()
        {
            // No await using here, because the backend is disposed explicitly once loading is
            // done. The refresh that follows therefore gets no answer and must end with the cities
            // already shown still in place.
            var backend = await Backend.StartAsync();
            var page = await OpenLoadedAsync(backend);
            await backend.DisposeAsync();
            var strip = Screen.All<RefreshView>(page).First();

            // Setting IsRefreshing to true runs the refresh view's command, as a pull would.
            strip.IsRefreshing = true;

            Assert.True(await Screen.Until(() => !strip.IsRefreshing && ChipTexts(page) == "My Spots*,My Favorites,Austin,San Antonio"));
        }

        [Fact]
        public async Task A_chip_tapped_twice_before_its_list_arrives_shows_the_list_once()
        {
            await using var backend = await Backend.StartAsync();
            var page = await OpenLoadedAsync(backend);

            // My Spots is tapped twice before its list returns. The wait bounded by 1000 must
            // fail, which means the names never grew longer than the two spots, as a list shown
            // twice would.
            Screen.Tap(Chips(page)[0]);
            Screen.Tap(Chips(page)[0]);

            Assert.False(await Screen.Until(() => Names(page).Length > MySpots.Length, 1000));
            Assert.True(await Screen.Until(() => Shows(page, MySpots)));
        }

        [Fact]
        public async Task An_entry_of_the_selections_list_loads_into_the_pages_boards()
        {
            await using var backend = await Backend.StartAsync();
            var page = await OpenLoadedAsync(backend);
            var selections = page.ViewModel.Selections;

            // The view model's own selections list holds four entries. Entry 1's LoadItemsCommand
            // is expected to show the same two businesses that the My Favorites chip shows in the
            // heart test before any heart is tapped.
            selections.PopulateSelectionsCommand.Execute(null);
            await Screen.Until(() => !selections.IsBusy && selections.Items.Count == 4);
            selections.Items[1].LoadItemsCommand.Execute(null);

            Assert.True(await Screen.Until(() => Shows(page, "Lone Star Grill,Alamo Brew House")));
        }

        [Fact]
        public async Task A_city_chip_becomes_the_only_active_one_widens_and_pages_its_list()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            var page = Open();
            await Screen.Until(() => Shows(page, MySpots));
            var austin = Chips(page)[2];
            // Chip 2 is Austin. Its laid-out width is kept to check the widening, and the width >
            // 0 assertion stops the 1.25 check from passing on an unmeasured 0.
            var width = austin.Width;

            Screen.Tap(austin);

            Assert.True(await Screen.Until(() => Shows(page, "Blue Door Cafe,Lone Star Grill,Capitol Books,Barton Springs Bakery,Eastside Noodles")
                && ChipTexts(page) == "My Spots,My Favorites,Austin*,San Antonio"));
            Assert.True(width > 0);
            Assert.Equal(width * 1.25, austin.WidthRequest, 6);
            // The first page holds five businesses. Moving the carousel to its last card is
            // expected to load the next page, which adds a sixth.
            Carousel(page).CurrentItem = Cards(page).Last().BindingContext;
            Assert.True(await Screen.Until(() => Shows(page, "Blue Door Cafe,Lone Star Grill,Capitol Books,Barton Springs Bakery,Eastside Noodles,Zilker Coffee")));
        }

        [Fact]
        public async Task A_card_tap_expands_its_details_and_a_second_tap_folds_them()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            var page = Open();
            await Screen.Until(() => Shows(page, MySpots));
            var card = Cards(page)[0];
            // A tap on the card's content is expected to reveal this details frame.
            var details = card.FindByName<Frame>("PromotionDetails");

            Screen.Tap((View)card.Content);
            // Each tap waits for isAnimating to clear, so the next tap starts after the previous
            // animation has finished.
            Assert.True(await Screen.Until(() => details.IsVisible && details.Opacity == 1 && !page.isAnimating));
            var other = Cards(page)[1];
            Screen.Tap((View)other.Content);
            Assert.True(await Screen.Until(() => other.FindByName<Frame>("PromotionDetails").IsVisible && !page.isAnimating));
            // A second tap on the first card folds its details and brings TapLabel back to full
            // opacity.
            Screen.Tap((View)card.Content);

            Assert.True(await Screen.Until(() => !details.IsVisible && card.FindByName<Label>("TapLabel").Opacity == 1 && !page.isAnimating));
        }

        [Fact]
        public async Task The_heart_toggles_the_favourite_on_the_card_and_on_the_server()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            var page = Open();
            await Screen.Until(() => Shows(page, MySpots));
            var blueDoor = Cards(page)[0];
            // The heart is the first child of the card's Grid content.
            var heart = (View)((Grid)blueDoor.Content).Children[0];

            Screen.Tap(heart);
            Assert.True(await Screen.Until(() => backend.State.Patrons[0].Favorites.Contains("1")));
            Assert.Equal(Xamarin.Forms.Application.Current.Resources["FavoriteColor"], Screen.All<FontAwesomeIcon>(heart).Last().TextColor);
            // My Favorites (chip 1) now lists the new favourite first. The cards are rebuilt, so
            // the heart is found again before the second tap removes the favourite.
            Screen.Tap(Chips(page)[1]);
            Assert.True(await Screen.Until(() => Shows(page, "Blue Door Cafe,Lone Star Grill,Alamo Brew House")));
            heart = (View)((Grid)Cards(page)[0].Content).Children[0];
            Screen.Tap(heart);

            Assert.True(await Screen.Until(() => !backend.State.Patrons[0].Favorites.Contains("1")));
            Assert.Equal(Xamarin.Forms.Application.Current.Resources["NotFavoriteColor"], Screen.All<FontAwesomeIcon>(heart).Last().TextColor);
            Screen.Tap(Chips(page)[1]);
            // After removal the favourites list is back to its two earlier entries.
            Assert.True(await Screen.Until(() => Shows(page, "Lone Star Grill,Alamo Brew House")));
        }

        [Fact]
        public async Task View_in_map_opens_the_address_of_the_business()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            var page = Open();
            await Screen.Until(() => Shows(page, MySpots));
            var card = Cards(page)[0];
            Screen.Tap((View)card.Content);
            await Screen.Until(() => card.FindByName<Frame>("PromotionDetails").IsVisible && !page.isAnimating);

            // The tap goes to the label's grandparent, the row that contains it.
            Screen.Tap((View)Screen.All<Label>(card).Single(l => l.Text == "View In Map").Parent.Parent);

            // The expected URI is a geo query of the business name and address, form-encoded with
            // + for spaces and %2C for the comma.
            Assert.True(await Screen.Until(() => Launcher.LastOpened?.OriginalString == "geo:0,0?q=Blue+Door+Cafe+100+Congress+Ave+Austin%2C+TX+78701"));
        }

        [Fact]
        public async Task Without_a_connection_the_offline_notice_shows()
        {
            await using var backend = await Backend.StartAsync();
            await backend.SignInAsync();
            var connectivity = CrossConnectivity.Current;
            // CrossConnectivity.Current is static and shared by every test, so the finally block
            // puts the previous value back even when the assertion fails.
            CrossConnectivity.Current = new Offline();
            try
            {
                var page = Open();

                Assert.True(await Screen.Until(() => Notice(page, "Not Connected").IsVisible));
            }
            finally
            {
                CrossConnectivity.Current = connectivity;
            }
        }

        [Fact]
        public async Task A_member_without_spots_sees_the_empty_notice()
        {
            await using var backend = await Backend.StartAsync();
            // This seeded member has no spots, so the list is empty and the empty notice is
            // expected instead.
            await backend.SignInAsync("cleo.diaz@example.com", "Diaz$pass1");

            var page = Open();

            Assert.True(await Screen.Until(() => Notice(page, "No Blackboards").IsVisible));
        }

        [Fact]
        public async Task BlackboardModal_and_Carousel_SpotCard_show_the_blackboard_they_are_given()
        {
            await using var backend = await Backend.StartAsync();
            Screen.Launch();
            // The modal and the spot card are built directly from this object, not loaded from the
            // backend.
            var blackboard = new BlackboardDetails { Id = "1", BlackboardHeader = "Live jazz on Friday", BlackboardBody = "Half-price pastries after 4 pm all week.", IsFavorite = true, Codes = 3 };
            var navigation = Xamarin.Forms.Application.Current.MainPage.Navigation;

            await navigation.PushModalAsync(new BlackboardModal(blackboard));
            // The header and body are expected as two consecutive lines of the page's texts.
            Assert.Contains("Live jazz on Friday\nHalf-price pastries after 4 pm all week.", Screen.Texts(Assert.IsType<BlackboardModal>(Screen.Current)));
            await navigation.PopModalAsync();
            await navigation.PushModalAsync(new ContentPage { BindingContext = blackboard, Content = new Carousel_SpotCard("My Spots", new ObservableCollection<BlackboardDetails> { blackboard }, true, false) });

            Assert.Contains("Live jazz on Friday\nHalf-price pastries after 4 pm all week.", Screen.Texts(Screen.Current));
            // The spot card also shows the title it was given and the Codes count, 3, followed by
            // the word Codes.
            Assert.Contains("My Spots\n3\nCodes", Screen.Texts(Screen.Current));
        }
    }
}
