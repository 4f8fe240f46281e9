/*
 * Shows promotions from a PromotionListViewModel in a carousel whose card sizes are computed from
 * the page's size. The user can switch between Active and History lists, load more at the end of
 * the list, expand cards, and open details or an arrival page. The view model does the loading:
 * the page sets Active, Page, PageSize and Clear, runs LoadItemsCommand, and rebinds the carousel
 * when OnFinishedLoadingItems fires. Given a promotion id, the first reload that runs without
 * error moves the carousel to that promotion. Card taps run expand and collapse animations guarded
 * by the page-wide isAnimating and isExpanded flags.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WelbeNia.Models;
using WelbeNia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace WelbeNia.Views
{
    public partial class PromotionListPage : ContentPage
    {
        /// <summary>
        /// Set while an expand or collapse runs, so OnTapped and OnTappedOld drop further taps
        /// until it is cleared at their end.
        /// </summary>
        public Boolean isAnimating = false;
        private Boolean isFocused { get; set; }
        /// <summary>
        /// Read by AnimateObject to choose the direction of the height animation, so it must
        /// describe the state before the tap until OnTapped flips it after animating.
        /// </summary>
        private Boolean isExpanded { get; set; }

        public Boolean Active { get; set; }
        /// <summary>
        /// When true, the next ReloadCarousel moves the carousel to the item whose promotion id
        /// equals PromotionId, then clears it.
        /// </summary>
        public Boolean SetToPromotion { get; set; }
        public string PromotionId { get; set; }
        private PromotionListViewModel ViewModel { get; set; }

        /// <summary>
        /// InitializeComponent must run before Carousel is used. The view model must be assigned
        /// before subscribing to its OnFinishedLoadingItems, which rebinds the carousel after each
        /// load.
        /// </summary>
        public PromotionListPage(PromotionListViewModel viewModel)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            Carousel.CurrentItemChanged += OnSwipeLeft;
            Carousel.ChildAdded += OnChildAdded;
            BindingContext = ViewModel = viewModel;
            ViewModel.OnFinishedLoadingItems += ReloadCarousel;
        }
        /// <summary>
        /// Same setup as the other constructor, plus a one-time request to show the promotion with
        /// this id after the first load.
        /// </summary>
        public PromotionListPage(PromotionListViewModel viewModel, string promotionId)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            Carousel.CurrentItemChanged += OnSwipeLeft;
            Carousel.ChildAdded += OnChildAdded;
            BindingContext = ViewModel = viewModel;
            ViewModel.OnFinishedLoadingItems += ReloadCarousel;
            SetToPromotion = true;
            PromotionId = promotionId;
        }
        /// <summary>
        /// Expects TappedEventArgs whose Parameter is the card's PromotionDetailViewModel, and
        /// pushes a detail page for it.
        /// </summary>
        void PromotionCard_OnTapped(object sender, EventArgs e)
        {
            var context = (PromotionDetailViewModel)((TappedEventArgs)e).Parameter;
            Navigation.PushAsync(new PromotionDetailPage(context));
        }

        /// <summary>
        /// The arrival page is built for the promotion of the card the carousel currently shows,
        /// not for the tapped element, and is pushed modally.
        /// </summary>
        void Arrive_OnTapped(object sender, System.EventArgs e)
        {
            ArrivedViewModel context = new ArrivedViewModel(((PromotionDetailViewModel)Carousel.CurrentItem).Promotion.Id);
            ArrivedPage page = new ArrivedPage(context);
            Navigation.PushModalAsync(page);
        }

        public void OnChildAdded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Expand and collapse toggle that finds the card's parts by name inside the tapped Grid.
        /// It runs PatronViewedCastCommand on every tap in either direction and also sets the
        /// timeline height between 35 and 0.
        /// </summary>
        public async void OnTappedOld(object sender, EventArgs e)
        {

            if (isAnimating)
            {
                return;
            }
            if (!(sender is Xamarin.Forms.Grid))
            {
                return;
            }
            isAnimating = true;
            var args = e as TappedEventArgs;
            if (args.Parameter is PromotionDetailViewModel)
            {
                (args.Parameter as PromotionDetailViewModel).PatronViewedCastCommand.Execute(null);
            }
            var details = (sender as Xamarin.Forms.Grid).FindByName<Frame>("PromotionDetails");
            var promotionGrid = (sender as Xamarin.Forms.Grid).FindByName<Grid>("PromotionGrid");
            var timeline = (sender as Xamarin.Forms.Grid).FindByName<StackLayout>("PromotionTimeline");
            var tapLabelGrid = (sender as Xamarin.Forms.Grid).FindByName<Grid>("TapLabelGrid");
            var tapLabel = (sender as Xamarin.Forms.Grid).FindByName<Label>("TapLabel");
            if (isExpanded)
            {
                if (details != null)
                {
                    await details.FadeTo(0, 100, Easing.SinInOut);
                    await tapLabel.FadeTo(1, 50, Easing.SinInOut);
                    details.IsVisible = false;
                }

                await AnimateObject(promotionGrid, tapLabelGrid);

                if (timeline != null)
                {
                    timeline.IsVisible = true;
                    timeline.HeightRequest = 35;
                }
            }
            else
            {
                // Expanding hides the timeline before the card grows and fades the details in only
                // after a 150 ms pause.
                if (timeline != null)
                {
                    timeline.IsVisible = false;
                    timeline.HeightRequest = 0;
                }

                await AnimateObject(promotionGrid, tapLabelGrid);

                await Task.Delay(150);
                if (details != null)
                {
                    details.IsVisible = true;
                    await details.FadeTo(1, 100, Easing.SinInOut);
                    await tapLabel.FadeTo(0, 50, Easing.SinInOut);
                }

            }
            isExpanded = !isExpanded;
            isAnimating = false;
        }
        /// <summary>
        /// Expands or collapses a tapped promotion card. isAnimating drops taps that arrive while
        /// an animation runs, and isExpanded, one flag shared by the whole page, is read from the
        /// tapped card, whose details show only while it is expanded.
        /// </summary>
        public async void OnTapped(object sender, EventArgs e)
        {

            if (isAnimating)
            {
                return;
            }
            if (!(e is TappedEventArgs))
            {
                return;
            }
            var args = e as TappedEventArgs;
            // A parameter of another type ends the handler. A null parameter passes this check,
            // and the expand branch then marks nothing viewed.
            if (args.Parameter != null && !(args.Parameter is PromotionDetailViewModel))
            {
                return;
            }
            Frame details;
            Grid collapsibleGrid;
            Grid tapLabelGrid;
            Label tapLabel;
            StackLayout timeline;
            // Tapped cards may be a Grid or a StackLayout; the named parts are looked up the same
            // way in both, and any other sender ends the handler before isAnimating is set.
            if (sender is Xamarin.Forms.Grid)
            {
                details = (sender as Xamarin.Forms.Grid).FindByName<Frame>("PromotionDetails");
                collapsibleGrid = (sender as Xamarin.Forms.Grid).FindByName<Grid>("CollapsibleGrid");
                tapLabelGrid = (sender as Xamarin.Forms.Grid).FindByName<Grid>("TapLabelGrid");
                tapLabel = (sender as Xamarin.Forms.Grid).FindByName<Label>("TapLabel");
                timeline = (sender as Xamarin.Forms.Grid).FindByName<StackLayout>("PromotionTimeline");
            }
            else if (sender is Xamarin.Forms.StackLayout)
            {
                details = (sender as Xamarin.Forms.StackLayout).FindByName<Frame>("PromotionDetails");
                collapsibleGrid = (sender as Xamarin.Forms.StackLayout).FindByName<Grid>("CollapsibleGrid");
                tapLabelGrid = (sender as Xamarin.Forms.StackLayout).FindByName<Grid>("TapLabelGrid");
                tapLabel = (sender as Xamarin.Forms.StackLayout).FindByName<Label>("TapLabel");
                timeline = (sender as Xamarin.Forms.StackLayout).FindByName<StackLayout>("PromotionTimeline");
            }
            else
            {
                return;
            }
            isAnimating = true;
            if (details != null)
                isExpanded = details.IsVisible;
            // Collapse reverses the expand order: details fade out over 150 ms and the tap label
            // fades back in before the card row resizes, and the timeline returns only after the
            // 150 ms resize.
            if (isExpanded)
            {
                if (details != null)
                {
                    await details.FadeTo(0, 150, Easing.SinInOut);
                    await tapLabel.FadeTo(1, 50, Easing.SinInOut);
                    details.IsVisible = false;
                }

                await AnimateObject(collapsibleGrid, tapLabelGrid);

                await Task.Delay(150);

                if (timeline != null)
                {
                    timeline.IsVisible = true;
                }
            }
            else
            {
                (args.Parameter as PromotionDetailViewModel)?.PatronViewedCastCommand.Execute(null);
                if (timeline != null)
                {
                    timeline.IsVisible = false;
                }

                await AnimateObject(collapsibleGrid, tapLabelGrid);

                await Task.Delay(150);
                if (details != null)
                {
                    details.IsVisible = true;
                    // Details are made visible first, so the 300 ms fade-in can be seen, and the
                    // tap label fades out after it.
                    await details.FadeTo(1, 300, Easing.SinInOut);
                    await tapLabel.FadeTo(0, 50, Easing.SinInOut);
                }

            }
            // When details was found, the next tap re-reads the state from its visibility. Without
            // it, this flip is the only record of the state.
            isExpanded = !isExpanded;
            isAnimating = false;
        }

        /// <summary>
        /// Switching to Active does nothing if already active. Otherwise it reloads from page 0
        /// with Clear set, while OnSwipeLeft loads more with Clear false.
        /// </summary>
        public void OnActiveTapped(object sender, EventArgs e)
        {
            if (ViewModel.Active)
            {
                return;
            }
            ViewModel.Active = true;
            ViewModel.Page = 0;
            ViewModel.Clear = true;
            ViewModel.LoadItemsCommand.Execute(null);
        }

        /// <summary>
        /// Switching to History does nothing if already on History, and sets PageSize to 1 before
        /// reloading from page 0.
        /// </summary>
        public void OnHistoryTapped(object sender, EventArgs e)
        {
            if (!ViewModel.Active)
            {
                return;
            }
            ViewModel.Active = false;
            ViewModel.PageSize = 1;
            ViewModel.Page = 0;
            ViewModel.Clear = true;
            ViewModel.LoadItemsCommand.Execute(null);
        }

        /// <summary>
        /// Assigning null first makes the carousel rebind even when Items is the same collection
        /// instance, since setting a bindable property to its current value raises no change.
        /// </summary>
        public void ReloadCarousel(object sender, EventArgs e)
        {
            Carousel.ItemsSource = null;
            Carousel.ItemsSource = ViewModel.Items;
            try
            {
                if (SetToPromotion)
                {
                    // SingleOrDefault gives null when no item matches and throws when two or more
                    // match. On a throw, the empty catch skips the next two lines, so
                    // SetToPromotion stays true and the next reload tries again.
                    var newPresentedPromotion = ViewModel.Items.SingleOrDefault(i => i.Promotion.Id == PromotionId);
                    Carousel.CurrentItem = newPresentedPromotion;
                }
                SetToPromotion = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resizes the first row of the card grid and of the tap label grid. With a 500-unit grid,
        /// ratios TopCardHeight 0.4 and FoldPercentage 0.8, and isExpanded true, the row goes from
        /// 400 to 200 in 16 ms steps over 150 ms. The awaits return once the animations are
        /// started, and the callers' 150 ms delays cover their run.
        /// </summary>
        async Task AnimateObject(Grid grid, Grid labelGrid)
        {
            Action<double> callback = input => grid.RowDefinitions[0].Height = input;

            double startingHeight = GetCardHeight(grid) * (isExpanded ? ViewModel.FoldPercentage : ViewModel.TopCardHeight);
            double endingHeight = GetCardHeight(grid) * (isExpanded ? ViewModel.TopCardHeight : ViewModel.FoldPercentage);
            await Task.Run(() => grid.Animate("slide", callback, startingHeight, endingHeight, 16, 150, Easing.SinInOut));

            Action<double> labelCallback = input => labelGrid.RowDefinitions[0].Height = input;
            // The label row goes from 0 to 20 while collapsing and from 20 to 0 while expanding,
            // the opposite of the card row.
            double labelStartingHeight = isExpanded ? 0 : 20;
            double labelEndingHeight = isExpanded ? 20 : 0;
            await Task.Run(() => {
                labelGrid.Animate("slide", labelCallback, labelStartingHeight, labelEndingHeight, 16, 150, Easing.SinInOut);
                grid.Animate("slide", callback, startingHeight, endingHeight, 16, 150, Easing.SinInOut);
            });
        }

        /// <summary>
        /// The grid's laid-out height; Xamarin reports -1 before the first layout.
        /// </summary>
        double GetCardHeight(Grid grid)
        {
            return grid.Height;
        }

        /// <summary>
        /// Worked example: for a CarouselArea of 400 by 700 and VerticalCardMargin 20, CardHeight
        /// is 700 - 40 - 55 - 20 = 585 and CardWidth 292.5. The leftover width quarter is (400 -
        /// 292.5) / 4 = 26.875, so the side padding is 21.5 and the peek 32.25. Padding and peek
        /// together take half the leftover width.
        /// </summary>
        void CalculateScreenDim()
        {
            ViewModel.CardHeight = CarouselArea.Height - (ViewModel.VerticalCardMargin * 2) - 55 - 20;
            ViewModel.CardWidth = (ViewModel.CardHeight / 2);
            double horizontalPadding = ((CarouselArea.Width - ViewModel.CardHeight / 2) / 4) * 0.8;
            ViewModel.CarouselPeek = (((CarouselArea.Width - ViewModel.CardHeight / 2) / 4) * 1.2);
            ViewModel.HorizontalCardMargin = new Thickness(horizontalPadding, 0, horizontalPadding, 0);
            Carousel.PeekAreaInsets = ViewModel.CarouselPeek;
        }

        /// <summary>
        /// Card sizes are recalculated on each size allocation and on SizeChanged, so rotation or
        /// resizing updates the carousel layout.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            CalculateScreenDim();
        }

        /// <summary>
        /// When the carousel reaches the last loaded item, it asks for the next batch with Clear
        /// false. A null current item, as while ItemsSource is being reset, is ignored.
        /// </summary>
        void OnSwipeLeft(object sender, EventArgs e)
        {
            if (Carousel.CurrentItem == null)
            {
                return;
            }
            if (Carousel.CurrentItem as PromotionDetailViewModel == ViewModel.Items[ViewModel.Items.Count - 1])
            {
                ViewModel.Clear = false;
                ViewModel.LoadItemsCommand.Execute(false);
            }
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            CalculateScreenDim();
        }

        /// <summary>
        /// Each appearance keeps one SizeChanged handler and reloads the Active list from page 0,
        /// so it also resets a History view.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            SizeChanged -= OnSizeChanged;
            SizeChanged += OnSizeChanged;
            ViewModel.Clear = true;
            ViewModel.Active = true;
            ViewModel.Page = 0;
            ViewModel.LoadItemsCommand.Execute(null);
        }
    }
}
