/*
 * A collapsible card shows a header and a carousel of BlackboardDetails items. Tapping the header
 * toggles the card between 40 and 220 units tall: collapsing fades the carousel out and then
 * shrinks the card, while expanding grows it and then fades the carousel in, and either way the
 * arrow rotates. The isAnimating flag drops taps that arrive while a toggle runs. The
 * four-argument constructor can add a "Codes" count next to the header and start the card
 * expanded. Tapping the card shows the current item in a grid named "BlackboardModal" three
 * parents up.
 */
using WelbeNia.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using Plugin.Settings;

namespace WelbeNia.UserControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Carousel_SpotCard : StackLayout
	{

        /// <summary>
        /// AnimateObject animates HeightRequest between these two heights.
        /// </summary>
        const double expandedHeight = 220;
        const double retractedHeight = 40;
        bool isFocused { get; set; }
        bool isExpanded { get; set; }

        public bool isAnimating;
        public StackLayout ObjectParent { get; set; }

		public Carousel_SpotCard ()
		{
			InitializeComponent ();
		}

        public Carousel_SpotCard(string header, ObservableCollection<BlackboardDetails> blackboards)
        {
            InitializeComponent();

            HeaderLabel.Text = header;
            Carousel.ItemsSource = blackboards;
        }

        public Carousel_SpotCard(string header, ObservableCollection<BlackboardDetails> blackboards, bool isMySpots, bool isFavorites)
        {
            InitializeComponent();

            HeaderLabel.Text = header;
            Carousel.ItemsSource = blackboards;

            if (isMySpots)
            {
                MySpotsMarker.IsVisible = true;

                // This row is built in code and appended beside the header, so HeaderLabel's
                // parent must be a StackLayout or the cast throws.
                StackLayout codesStackLayout = new StackLayout {Orientation = StackOrientation.Horizontal, Margin = new Thickness(0, 0, 5, 0), HorizontalOptions = LayoutOptions.EndAndExpand, HeightRequest = 20 };
                Label codesCountText = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                };


                codesCountText.SetBinding(Label.TextProperty, "Codes");
                // When the bound Codes value equals 1, the trigger replaces the label's "Codes"
                // text with the singular "Code".
                DataTrigger codesTrigger = new DataTrigger(typeof(Label))
                {
                    Value = 1
                };
                codesTrigger.Binding = new Binding("Codes");
                codesTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Code" });
                Label codesText = new Label
                {
                    Text = "Codes",
                    VerticalOptions = LayoutOptions.Center,
                    Triggers =
                    {
                        codesTrigger
                    }
                };
                codesStackLayout.Children.Add(codesCountText);
                codesStackLayout.Children.Add(codesText);
                ((StackLayout)HeaderLabel.Parent).Children.Add(codesStackLayout);

            }

            if (isFavorites)
            {
                FavoritesHeart.IsVisible = true;

            }

            // This leaves the card in the same state an expanding header tap would, with
            // isExpanded true and the arrow at 90, so the next tap collapses it.
            if (isMySpots ||isFavorites)
            {
                Carousel.IsVisible = !Carousel.IsVisible;
                HeightRequest = expandedHeight;
                Carousel.Opacity = 1;
                isExpanded = true;
                Arrow.Rotation = 90;
            }

        }
        public void Hide()
        {
            IsVisible = false;
        }
        public void Show()
        {
            IsVisible = true;
        }

        public void OnFavoriteTapped(object sender, EventArgs e)
        {
            try
            {
                // If the current item is not a BlackboardDetails, the cast yields null, the next
                // line throws, and the catch turns the tap into a no-op.
                BlackboardDetails blackboardItem = Carousel.CurrentItem as BlackboardDetails;
                blackboardItem.IsFavorite = !blackboardItem.IsFavorite;
            }
            catch
            {

            }
        }

        public async void OnHeaderTapped(object sender, EventArgs e)
        {
            // The flag stays set until both the height animation and the fade finish, so repeated
            // taps during a toggle are ignored.
            if (isAnimating) { return; }
            isAnimating = true;

            if (isExpanded)
            {

                await Carousel.FadeTo(0, 100, Easing.SinInOut);
                Carousel.IsVisible = !Carousel.IsVisible;

                await AnimateObject();
            }
            else
            {
                await AnimateObject();

                await Task.Delay(150);

                Carousel.IsVisible = !Carousel.IsVisible;
                await Carousel.FadeTo(1, 100, Easing.SinInOut);
            }
            // This flips only after AnimateObject has run, because AnimateObject reads isExpanded
            // to choose its direction.
            isExpanded = !isExpanded;




            isAnimating = false;
        }

        async Task AnimateObject()
        {
            Action<double> callback = input => HeightRequest = input;


            // For example, from collapsed the height goes from 40 to 220 and the arrow turns by
            // +90.
            double startingHeight = isExpanded
                ? expandedHeight
                : retractedHeight;

            double endingHeight = isExpanded ? retractedHeight : expandedHeight;


            // Animate starts the height animation and returns without waiting for it, so it
            // effectively runs alongside the 150 ms arrow rotation below.
            await Task.Run(() =>
            {
                this.Animate("slide", callback, startingHeight, endingHeight, length: 150, easing: Easing.SinInOut);
            });

            // The rotation is relative, so the arrow's angle depends on every earlier toggle.
            await Arrow.RelRotateTo(isExpanded ? -90 : 90, 150);

        }

        public async void OnCardTapped(object sender, EventArgs e)
        {
            // This expects the card to sit in a StackLayout inside a ScrollView inside a Grid; any
            // other nesting gives null here and throws.
            StackLayout stackLayout = this.Parent as StackLayout;
            ScrollView scrollView = stackLayout.Parent as ScrollView;
            Grid grid = scrollView.Parent as Grid;

            (grid.FindByName("BlackboardModal") as Grid).BindingContext = Carousel.CurrentItem as BlackboardDetails;
            (grid.FindByName("BlackboardModal") as Grid).IsVisible = true;
            // The binding context is set before the fade so the modal already shows the current
            // item when it appears.
            await (grid.FindByName("BlackboardModal") as Grid).FadeTo(1, 150, Easing.SinInOut);
        }

    }
}
