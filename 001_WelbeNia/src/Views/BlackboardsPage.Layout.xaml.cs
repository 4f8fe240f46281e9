/*
 * Builds the blackboards page in code. The top row is a fixed 50-unit, horizontally scrolling
 * navigation strip with pull-to-refresh, bound to the page view model's Items. The row below
 * stacks a carousel, a busy spinner, an offline notice and an empty-state notice. The lower area
 * rebinds its context to the view model's Blackboards, so every binding inside it resolves against
 * that object and not the page model.
 */
using WelbeNia.Controls;
using WelbeNia.Services;
using WelbeNia.UserControls;
using WelbeNia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{
	public partial class BlackboardsPage : ContentPage
	{
		private CollectionView NavigationStack;
		private Grid CarouselArea;
		private CarouselView Carousel;

		public BlackboardsPage ()
		{
			InitializeComponent ();
        }

		private void InitializeComponent ()
		{
			SetBinding (Page.TitleProperty, new Binding ("Title"));
			// The page creates its own view model here. Nothing is injected, so each page instance
			// starts with a fresh model.
			BindingContext = new BlackboardsPageViewModel ();

			var root = new Grid ();
			root.RowDefinitions.Add (new RowDefinition { Height = new GridLength (50) });
			root.RowDefinitions.Add (new RowDefinition { Height = GridLength.Star });

			NavigationStack = new CollectionView
			{
				MinimumHeightRequest = 50,
				HeightRequest = 50,
				Margin = new Thickness (0),
				ItemsLayout = new LinearItemsLayout (ItemsLayoutOrientation.Horizontal),
				ItemTemplate = CreateNavItemTemplate ()
			};
			NavigationStack.SetBinding (ItemsView.ItemsSourceProperty, new Binding ("Items"));

			// Pulling the strip runs PopulateSelectionsCommand. The refresh spinner reflects the
			// page model's IsBusy.
			var refreshView = new RefreshView { Content = NavigationStack };
			refreshView.SetBinding (RefreshView.IsRefreshingProperty, new Binding ("IsBusy"));
			refreshView.SetBinding (RefreshView.CommandProperty, new Binding ("PopulateSelectionsCommand"));
			Grid.SetRow (refreshView, 0);
			root.Children.Add (refreshView);

			CarouselArea = new Grid ();
			// From here on, names such as Items, IsBusy and CarouselPeek mean members of
			// Blackboards, not of the page model.
			CarouselArea.SetBinding (BindableObject.BindingContextProperty, new Binding ("Blackboards"));
			Grid.SetRow (CarouselArea, 1);

			// Each carousel item's view is built by LoadCarouselItemTemplate whenever the carousel
			// needs one.
			Carousel = new CarouselView
			{
				Margin = new Thickness (0, 0, 0, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ItemTemplate = new DataTemplate (LoadCarouselItemTemplate)
			};
			Carousel.SetBinding (CarouselView.PeekAreaInsetsProperty, new Binding ("CarouselPeek"));
			Carousel.SetBinding (ItemsView.ItemsSourceProperty, new Binding ("Items"));
			CarouselArea.Children.Add (Carousel);

			var activityIndicator = new ActivityIndicator
			{
				Color = (Color)Application.Current.Resources["Primary"],
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			activityIndicator.SetBinding (ActivityIndicator.IsRunningProperty, new Binding ("IsBusy"));
			// None of the overlays sets a row, so all share CarouselArea's single cell. Later
			// children draw above earlier ones, putting the notices on top of the carousel.
			CarouselArea.Children.Add (activityIndicator);

			var offlineLayout = new StackLayout ();
			offlineLayout.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsOffline"));
			RelativeLayout.SetWidthConstraint (offlineLayout, Constraint.RelativeToParent (parent => parent.Width * 1));
			RelativeLayout.SetHeightConstraint (offlineLayout, Constraint.RelativeToParent (parent => parent.Height * 1));
			var offlineMessage = new EmptyMessage ();
			// Unlike the empty notice, the offline text and icon are fixed and only its visibility
			// is bound.
			offlineMessage.Message = "Not Connected";
			offlineMessage.Icon = FontAwesomeIcon.Plug;
			offlineLayout.Children.Add (offlineMessage);
			CarouselArea.Children.Add (offlineLayout);

			var emptyLayout = new StackLayout ();
			emptyLayout.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsEmpty"));
			RelativeLayout.SetWidthConstraint (emptyLayout, Constraint.RelativeToParent (parent => parent.Width * 1));
			RelativeLayout.SetHeightConstraint (emptyLayout, Constraint.RelativeToParent (parent => parent.Height * 1));
			var emptyMessage = new EmptyMessage ();
			emptyMessage.SetBinding (EmptyMessage.MessageProperty, new Binding ("EmptyMessage"));
			emptyMessage.SetBinding (EmptyMessage.IconProperty, new Binding ("EmptyIcon"));
			emptyLayout.Children.Add (emptyMessage);
			CarouselArea.Children.Add (emptyLayout);

			// The row for this area was already set to 1 when it was created.
			root.Children.Add (CarouselArea);

			Content = root;
		}
	}
}
