/*
 * Code-behind for a page that shows cards in a carousel under a row of selection items. The
 * constructor binds the view model, pages in more cards when the carousel reaches its last item,
 * and rebinds the carousel whenever the card collection finishes loading. Tapping a card toggles
 * it between collapsed and expanded by animating grid row heights and fading its parts in and out,
 * with isAnimating blocking overlapping taps. Tapping a selection item resets paging to that
 * item's text, reloads, and marks it as the one active item. Every size change recomputes card
 * dimensions and the carousel peek from the carousel area.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using WelbeNia.ViewModels;
using Plugin.Settings;
using WelbeNia.Controls;

namespace WelbeNia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class BlackboardsPage : ContentPage
    {
        private bool isExpanded { get; set; } = false;
        /// <summary>
        /// Height of the tap-label row while the card is collapsed; AnimateObject slides that row
        /// between 0 and this value.
        /// </summary>
        private double labelHeight { get; set; } = 20f;
        public BlackboardsPageViewModel ViewModel { get; set; }

        /// <summary>
        /// Set for the whole run of OnTapped so a second tap during the awaited animations is
        /// ignored.
        /// </summary>
        public bool isAnimating = false;

        public BlackboardsPage(BlackboardsPageViewModel viewModel)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            // The same instance serves as both the binding source for the XAML and the typed
            // ViewModel used by the handlers.
            BindingContext = ViewModel = viewModel;

            Carousel.CurrentItemChanged += OnSwipeLeft;

            // The carousel is rebound each time a load finishes, whether it was a fresh selection
            // or a further page.
            ViewModel.Blackboards.OnFinishedLoadingItems += ReloadCarousel;
        }

        public void OnActiveTapped(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forwards a tap to the card's own ToggleFavoriteCommand; taps without a card view model
        /// as parameter do nothing.
        /// </summary>
        public void OnFavoriteTapped(object sender, EventArgs e)
        {
            if (!(e is TappedEventArgs))
                return;

            var arguments = e as TappedEventArgs;

            if (!(arguments.Parameter is BlackboardDetailsViewModel))
                return;

            var parameter = arguments.Parameter as BlackboardDetailsViewModel;

            parameter.ToggleFavoriteCommand.Execute(null);
        }

        public async void OnTapped(object sender, EventArgs e)
        {
            if (isAnimating)
                return;

            if (!(e is TappedEventArgs))
                return;

            var arguments = e as TappedEventArgs;

            // A null parameter is allowed through; only a parameter of some other type stops the
            // toggle.
            if (arguments.Parameter != null && !(arguments.Parameter is BlackboardDetailsViewModel))
                return;

            if (!(sender is Grid))
                return;

            isAnimating = true;

            var details = (sender as Grid).FindByName<Frame>("PromotionDetails");
            var collapsibleGrid = (sender as Grid).FindByName<Grid>("CollapsibleGrid");
            var tapLabelGrid = (sender as Grid).FindByName<Grid>("TapLabelGrid");
            var tapLabel = (sender as Grid).FindByName<Label>("TapLabel");

            var timeline = (sender as Grid).FindByName<StackLayout>("PromotionTimeline");

            // isExpanded is a single page-wide flag; it is read from the tapped card first, whose
            // details show only while it is expanded.
            if (details != null)
                isExpanded = details.IsVisible;

            // Expanded branch: fade the details out and the tap label in, hide the details, resize
            // the rows, then show the timeline. The collapsed branch runs the same steps in
            // reverse order.
            if (isExpanded)
            {
                if (details != null)
                {
                    await details.FadeTo(0, 150, Easing.SinInOut);
                    await tapLabel.FadeTo(1, 50, Easing.SinInOut);

                    details.IsVisible = false;
                }

                // AnimateObject reads isExpanded before it is flipped, so here the top row grows
                // from the fold height to the top-card height.
                await AnimateObject(collapsibleGrid, tapLabelGrid);

                await Task.Delay(150);

                if (timeline != null)
                    timeline.IsVisible = true;
            }
            else
            {
                if (timeline != null)
                    timeline.IsVisible = false;

                await AnimateObject(collapsibleGrid, tapLabelGrid);

                await Task.Delay(150);

                if (details != null)
                {
                    details.IsVisible = true;
                    await details.FadeTo(1, 300, Easing.SinInOut);
                    await tapLabel.FadeTo(0, 50, Easing.SinInOut);
                }
            }

            // Flipped only after the animations, so both AnimateObject calls above see the state
            // from before the tap.
            isExpanded = !isExpanded;

            isAnimating = false;
        }

        /// <summary>
        /// Resets paging (Page 0, Clear true) and filters by the tapped item's text before loading,
        /// then marks only that item active, which keeps SingleOrDefault in OnSwipeLeft to at most
        /// one match.
        /// </summary>
        public void OnNavItemTapped(object sender, EventArgs e)
        {
            if (!(e is TappedEventArgs))
                return;

            var arguments = e as TappedEventArgs;

            if (!(arguments.Parameter is BlackboardSelectionViewModel))
                return;

            var parameter = arguments.Parameter as BlackboardSelectionViewModel;

            var view = sender as View;
            var size = view.Width;

            ViewModel.Blackboards.Page = 0;
            ViewModel.Blackboards.Clear = true;
            ViewModel.Blackboards.City = parameter.Text;
            parameter.LoadItemsCommand.Execute(null);

            foreach (BlackboardSelectionViewModel selectionItem in ViewModel.Items)
                selectionItem.IsActive = false;

            parameter.IsActive = true;

            var rootLayout = view.Parent as Layout<View>;

            if (rootLayout != null)
            {
                foreach (var childView in rootLayout.Children)
                {
                    if (childView != view)
                    {
                        // Sizes come from the tapped view's current width: for a width of 100 the
                        // tapped item gets 125 and each sibling 75.
                        childView.WidthRequest = size - (size * .25);
                    }
                }
            }

            view.WidthRequest = size + (size * .25);
        }

        private async Task AnimateArrow(FontAwesomeIcon icon)
        {
            if (isExpanded)
                await icon.RelRotateTo(180, 150, Easing.SinInOut);
            else
                await icon.RelRotateTo(-180, 150, Easing.SinInOut);
        }

        /// <summary>
        /// Animates row 0 of the card grid and row 0 of the label grid over 150 ms in 16 ms steps.
        /// With isExpanded true the card row goes from Height × FoldPercentage to Height ×
        /// TopCardHeight and the label row from 0 to labelHeight; with false both run the other
        /// way.
        /// </summary>
        private async Task AnimateObject(Grid grid, Grid labelGrid)
        {
            Action<double> callback = input =>
            {
                grid.RowDefinitions[0].Height = input;
            };

            // The card's height is read once, at the start, and both end points are fractions of
            // it.
            var startingHeight = GetCardHeight(grid) * (isExpanded ? ViewModel.Blackboards.FoldPercentage : ViewModel.Blackboards.TopCardHeight);
            var endingHeight = GetCardHeight(grid) * (isExpanded ? ViewModel.Blackboards.TopCardHeight : ViewModel.Blackboards.FoldPercentage);

            Action<double> labelCallback = input =>
            {
                labelGrid.RowDefinitions[0].Height = input;
            };

            var labelStartingHeight = isExpanded ? 0 : labelHeight;
            var labelEndingHeight = isExpanded ? labelHeight : 0;

            await Task.Run(() =>
            {
                labelGrid.Animate("slide", labelCallback, labelStartingHeight, labelEndingHeight, 16, 150, Easing.SinInOut);
                grid.Animate("slide", callback, startingHeight, endingHeight, 16, 150, Easing.SinInOut);
            });
        }

        private double GetCardHeight(Grid grid)
        {
            return grid.Height;
        }

        /// <summary>
        /// Card height is the carousel area height less the vertical margin and 75 more units, and
        /// width is half of that. With an area of 450 × 600 and a margin of 25: height 500, width
        /// 250, spare width (450 − 250) / 4 = 50, so side margins 40 and peek 60.
        /// </summary>
        private void CalculateScreenDim()
        {
            ViewModel.Blackboards.CardHeight = (CarouselArea.Height - ViewModel.Blackboards.VerticalCardMargin - 55f - 20f);
            ViewModel.Blackboards.CardWidth = (ViewModel.Blackboards.CardHeight / 2f);

            var margin = ((CarouselArea.Width - ViewModel.Blackboards.CardHeight / 2f) / 4f) * 0.8;

            ViewModel.Blackboards.CarouselPeek = ((CarouselArea.Width - ViewModel.Blackboards.CardHeight / 2f) / 4f) * 1.2;
            ViewModel.Blackboards.HorizontalCardMargin = new Thickness(margin, 0, margin, 0);

            Carousel.PeekAreaInsets = ViewModel.Blackboards.CarouselPeek;
        }

        /// <summary>
        /// Builds one frame per selection holding a horizontal panel, with the icon placed before
        /// the label only when the item uses an icon.
        /// </summary>
        private void CreateSelectionItems(ObservableCollection<BlackboardSelectionViewModel> selections)
        {
            foreach (BlackboardSelectionViewModel item in selections)
            {
                var itemFrame = new Frame
                {
                    Padding = new Thickness(15, 5, 15, 5),
                    Margin = new Thickness(5, 10, 5, 10),

                    BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };

                var gestureRecognizer = new TapGestureRecognizer();
                gestureRecognizer.Tapped += OnActiveTapped;
                itemFrame.GestureRecognizers.Add(gestureRecognizer);

                var label = new Label()
                {
                    Text = item.Text,

                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                };

                var panel = new StackLayout() {Orientation = StackOrientation.Horizontal };

                if (item.UsesIcon)
                {
                    var icon = new FontAwesomeIcon()
                    {
                        Text = item.Icon,
                        TextColor = item.IconColor,

                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(0, 0, 5, 0)
                    };

                    panel.Children.Add(icon);
                }

                panel.Children.Add(label);

                itemFrame.Content = panel;
            }
        }

        /// <summary>
        /// Fires on every change of current item but acts only when the current item is the same
        /// object as the last loaded card.
        /// </summary>
        private void OnSwipeLeft(object sender, EventArgs e)
        {
            if (Carousel.CurrentItem == null)
                return;

            if (Carousel.CurrentItem as BlackboardDetailsViewModel == ViewModel.Blackboards.Items[ViewModel.Blackboards.Items.Count - 1])
            {
                // The next page is fetched for the one active selection; with none active nothing
                // is loaded.
                var selection = ViewModel.Items.SingleOrDefault(x => x.IsActive == true);

                if (selection == null)
                    return;

                ViewModel.Blackboards.Page++;
                // Unlike the resets in OnNavItemTapped and OnAppearing, Page is advanced and Clear
                // left false for this load.
                ViewModel.Blackboards.Clear = false;

                selection.LoadItemsCommand.Execute(false);
            }
        }

        /// <summary>
        /// Runs on layout as well as on SizeChanged, so the card sizes are set before the
        /// carousel's first display.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            CalculateScreenDim();
        }

        public void ReloadCarousel(object sender, EventArgs e)
        {
            // Clearing the source first makes the carousel rebind even though the same collection
            // instance is assigned again.
            Carousel.ItemsSource = null;
            Carousel.ItemsSource = ViewModel.Blackboards.Items;
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            CalculateScreenDim();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The handler is removed first, so repeated appearances keep one.
            SizeChanged -= OnSizeChanged;
            SizeChanged += OnSizeChanged;

            // An empty selection list is taken as a first appearance: paging is reset, the
            // selection items are built and the initial cards loaded; later appearances keep what
            // is already there.
            if (ViewModel.Items.Count == 0)
            {
                ViewModel.Blackboards.Clear = true;
                ViewModel.Blackboards.Page = 0;

                ViewModel.PopulateSelectionsCommand.Execute(null);
                ViewModel.Blackboards.LoadMySpotBlackboardsCommand.Execute(null);
            }
        }
    }
}
