/*
 * Builds, in code, the view tree for one blackboard card in the page's carousel and binds every
 * dynamic part to the card's item. The card has three rows: a header with favourite and patron
 * markers and the business name, a middle area with a promotion image above a blackboard panel and
 * a hidden details panel, and a footer prompt. Taps on the card, the details panel and the header
 * go to the page's OnTapped and OnFavoriteTapped handlers, each receiving the item itself. The map
 * link runs the item's LaunchMapCommand. The finished card gets its own name scope, so its named
 * parts can be looked up by name within that card alone.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace WelbeNia.Views
{
    public partial class BlackboardsPage : ContentPage
    {
        /// <summary>
        /// Builds the view tree for one blackboard card and returns its outer frame, so each call
        /// yields a separate card with its own controls and name scope. All bindings resolve
        /// against the card's BindingContext, the blackboard item.
        /// </summary>
        internal object LoadCarouselItemTemplate()
        {
            // The outer frame's padding comes from the item's HorizontalCardMargin, so the item
            // sets the gap around each card; its margin is fixed at 0 so that gap is not added
            // twice.
            var borderFrame = new Frame { BorderColor = Color.Transparent };
            borderFrame.SetBinding(Xamarin.Forms.Frame.PaddingProperty, new Binding("HorizontalCardMargin"));
            borderFrame.Margin = 0;
            borderFrame.BackgroundColor = Color.Transparent;
            borderFrame.HasShadow = false;

            var root = new Grid { Padding = 0, Margin = 0};
            // Reads the colour from the running Application's resource dictionary, so the resource
            // must exist when the template is built; the same holds for every other Resources
            // lookup below.
            root.BackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["WhiteColor"];

            var tapGestureRecognizer = new TapGestureRecognizer();
            // A tap on any part of the card body reaches the shared OnTapped handler, along with
            // the detailsGrid recognizer further down.
            tapGestureRecognizer.Tapped += OnTapped;
            // A "." Binding binds to the BindingContext itself, so OnTapped receives the
            // blackboard item as CommandParameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            root.GestureRecognizers.Add(tapGestureRecognizer);

            // The root rows are 50 units for the header, 20 for the footer prompt, and whatever
            // height is left for the middle. For example, a card 470 units tall leaves 400 for the
            // middle row.
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });

            var favoriteBorder = new Frame { BorderColor = Color.Transparent };
            favoriteBorder.HorizontalOptions = LayoutOptions.FillAndExpand;
            favoriteBorder.Padding = 0;
            favoriteBorder.Margin = 0;
            // The header frame sits in root row 0; its own recognizer sends header taps to
            // OnFavoriteTapped instead of OnTapped.
            Grid.SetRow(favoriteBorder, 0);
            favoriteBorder.HasShadow = false;
            var favoriteTapGestureRecognizer = new TapGestureRecognizer();
            favoriteTapGestureRecognizer.Tapped += OnFavoriteTapped;
            // OnFavoriteTapped also receives the whole item, not only IsFavorite, through the
            // "." Binding.
            favoriteTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            favoriteBorder.GestureRecognizers.Add(favoriteTapGestureRecognizer);

            var stackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = 0, Margin = 0 };
            // A fixed 35-unit-wide column holds the patron map marker above the heart, so the
            // business name starts at the same x position on every card.
            var favoriteStack = new StackLayout { Orientation = StackOrientation.Vertical, WidthRequest = 35, VerticalOptions = LayoutOptions.CenterAndExpand};
            var mySpotsMarker = new WelbeNia.Controls.FontAwesomeIcon { Text = WelbeNia.Controls.FontAwesomeIcon.Map, TextColor = (Color)Xamarin.Forms.Application.Current.Resources["Primary"], FontSize = 16, HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Center, Padding = new Thickness(2, 2, 0, 2), Margin = 0 };
            // The map marker shows only while the item's IsPatron is true.
            mySpotsMarker.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPatron"));
            var favoriteHeart = new WelbeNia.Controls.FontAwesomeIcon { Text = WelbeNia.Controls.FontAwesomeIcon.Heart, HorizontalOptions = LayoutOptions.Center, VerticalOptions =LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = 16, Padding = 2, Margin = 0 };
            // The heart's colour is chosen by two DataTriggers on IsFavorite. When the value
            // matches "True" it takes FavoriteColor, and when it matches "False" it takes
            // NotFavoriteColor. If neither matches, the icon keeps its default TextColor, because
            // the heart sets no colour of its own.
            var favoriteTrigger = new DataTrigger(typeof(WelbeNia.Controls.FontAwesomeIcon)) { Binding = new Binding("IsFavorite"), Value = "True"};
            favoriteTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Xamarin.Forms.Application.Current.Resources["FavoriteColor"] });
            var unfavoriteTrigger = new DataTrigger(typeof(WelbeNia.Controls.FontAwesomeIcon)) { Binding = new Binding("IsFavorite"), Value = "False" };
            unfavoriteTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Xamarin.Forms.Application.Current.Resources["NotFavoriteColor"] });
            favoriteHeart.Triggers.Add(favoriteTrigger);
            favoriteHeart.Triggers.Add(unfavoriteTrigger);
            favoriteStack.Children.Add(mySpotsMarker);
            favoriteStack.Children.Add(favoriteHeart);

            var businessNameText = new Label { Margin = new Thickness(5, 0, 0, 0), Padding = 0, TextColor = (Color)Xamarin.Forms.Application.Current.Resources["Primary"], FontSize = 18, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, MaxLines = 2 };
            // Visibility is bound to BusinessName through the app-level NullBooleanConverter
            // resource, so the converter decides, from the name value, whether the label shows.
            businessNameText.SetBinding(VisualElement.IsVisibleProperty, new Binding("BusinessName", converter: (IValueConverter)Xamarin.Forms.Application.Current.Resources["NullBooleanConverter"]));
            // The text goes through a Span inside FormattedText rather than Label.Text, which lets
            // LineHeight 1.1 apply to the name; MaxLines on the label caps it at two lines.
            var businessNameSpan = new Span { LineHeight = 1.1 };
            businessNameSpan.SetBinding(Span.TextProperty, new Binding("BusinessName"));
            businessNameText.FormattedText = new FormattedString { Spans = { businessNameSpan } };

            stackLayout.Children.Add(favoriteStack);
            stackLayout.Children.Add(businessNameText);
            favoriteBorder.Content = stackLayout;

            // The middle area goes in root row 1. Its two 5-star rows split the height evenly:
            // with 400 units available, the image and the blackboard/details stack each get 200.
            var collapsibleGrid = new Grid() { BackgroundColor = Color.White };
            Grid.SetRow(collapsibleGrid, 1);
            collapsibleGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(5, GridUnitType.Star) });
            collapsibleGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(5, GridUnitType.Star) });
            // The promotion image fills the top half of the middle area and loads from the item's
            // ImageUrl.
            var image = new FFImageLoading.Forms.CachedImage()
            {
                Margin = 0,
            };
            Grid.SetRow(image, 0);
            image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("ImageUrl"));
                // The same placeholder file is shown while the image loads and after it fails, so
                // a failed load looks like one still in progress.
                image.LoadingPlaceholder = "promotionLoadingImage.jpg";
                image.ErrorPlaceholder = "promotionLoadingImage.jpg";
                // Downloaded images stay cached for five days. A failed download is retried up to
                // two more times, 500 milliseconds apart, before the error placeholder is shown.
                image.CacheDuration = new TimeSpan(5, 0, 0, 0);
                image.RetryCount = 2;
                image.RetryDelay = 500;
                // Decoding at the view's size instead of full resolution keeps the memory cost of
                // each card's image down; AspectFill crops the image rather than leaving bars.
                image.DownsampleToViewSize = true;
                image.HorizontalOptions = LayoutOptions.FillAndExpand;
                image.Aspect = Aspect.AspectFill;

            collapsibleGrid.Children.Add(image);

            var blackboardAndDetailsStack = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            // This stack occupies the bottom half of the middle area and holds the blackboard
            // panel, then the details frame below it.
            Grid.SetRow(blackboardAndDetailsStack, 1);
            var blackboardGrid = new Grid { Margin = 0, Padding = 0, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            var blackboardImage = new Image { Source = "blackboardBackground.jpg", VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Aspect = Aspect.AspectFill, Margin=0 };

            // The background image and the text stack share the single cell of blackboardGrid. The
            // text stack is added later, so it is drawn over the image.
            blackboardGrid.Children.Add(blackboardImage);

            var blackboardTextStack = new StackLayout { Orientation = StackOrientation.Vertical, BackgroundColor = Color.Transparent };
            var blackboardHeaderText = new Label { TextColor = Color.AntiqueWhite, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Start, VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, FontSize = 18, MaxLines=2 };
            // The header and body labels both show only while IsBlackboardActive is true; when it
            // is false, the blackboard background shows with no text.
            blackboardHeaderText.SetBinding(Label.IsVisibleProperty, new Binding("IsBlackboardActive"));
            var blackboardHeaderSpan = new Span { LineHeight = 1.1 };
            blackboardHeaderSpan.SetBinding(Span.TextProperty, new Binding("BlackboardHeader"));
            blackboardHeaderText.FormattedText = new FormattedString { Spans = { blackboardHeaderSpan } };

            // The cast to string picks the entry for the platform the app is running on. Android
            // needs the asset file name followed by '#' and the family name, while iOS uses the
            // family name alone. On any other platform no entry matches, and the cast yields the
            // OnPlatform default, which is not set here.
            blackboardHeaderText.SetValue(Label.FontFamilyProperty, (string)new OnPlatform<string>

            {
                Platforms =
                                           {
                                             new On
                                             {
                                                 Platform=new [] { "iOS"},
                                                 Value="HindSiliguri-Regular"
                                             },
                                             new On
                                             {
                                                 Platform=new [] { "Android"},
                                                 Value="HindSiliguri-Regular.ttf#HindSiliguri-Regular"
                                             }

                                           }

            });
            // Partial opacity lets the blackboard texture show through the text.
            blackboardHeaderText.Opacity = 0.75;
            blackboardHeaderText.Margin = 0;
            blackboardHeaderText.LineBreakMode = LineBreakMode.WordWrap;

            blackboardHeaderText.Padding = new Thickness(10, 0, 10, 0);
            // The body allows up to six lines. The label's LineHeight is 1, but the span inside it
            // sets 1.15 for the text it holds.
            var blackboardBodyText = new Label { TextColor = Color.White, FontSize = 14, VerticalOptions = LayoutOptions.Start, Opacity = 0.75, MaxLines = 6, LineHeight = 1 };
            blackboardBodyText.SetBinding(Label.IsVisibleProperty, new Binding("IsBlackboardActive"));
            var blackboardBodySpan = new Span { LineHeight = 1.15 };
            blackboardBodySpan.SetBinding(Span.TextProperty, new Binding("BlackboardBody"));
            blackboardBodyText.FormattedText = new FormattedString { Spans = { blackboardBodySpan } };

            // Same per-platform font choice as the header, here with the OpenSans regular face.
            blackboardBodyText.SetValue(Label.FontFamilyProperty, (string)new OnPlatform<string>

            {
                Platforms =
                                           {
                                             new On
                                             {
                                                 Platform=new [] { "iOS"},
                                                 Value="OpenSans-Regular"
                                             },
                                             new On
                                             {
                                                 Platform=new [] { "Android"},
                                                 Value="OpenSans-Regular.ttf#OpenSans-Regular"
                                             }

                                           }

            });
            blackboardBodyText.Margin = 0;
            blackboardBodyText.LineBreakMode = LineBreakMode.WordWrap;
            blackboardBodyText.Padding = new Thickness(10, 0, 10, 2);

            blackboardTextStack.Children.Add(blackboardHeaderText);
            blackboardTextStack.Children.Add(blackboardBodyText);
            blackboardGrid.Children.Add(blackboardTextStack);
            blackboardAndDetailsStack.Children.Add(blackboardGrid);

            var detailsFrame = new Frame();
            detailsFrame.HorizontalOptions = LayoutOptions.FillAndExpand;
            detailsFrame.VerticalOptions = LayoutOptions.FillAndExpand;
            detailsFrame.Padding = 0;
            detailsFrame.Margin = 0;
            detailsFrame.HasShadow = false;

            // The details panel starts both hidden and fully transparent, so code that shows it
            // must set IsVisible to true and also raise Opacity from 0; otherwise the panel takes
            // up space but cannot be seen.
            detailsFrame.IsVisible = false;
            detailsFrame.Opacity = 0;

            var detailsGrid = new Grid();
            var detailsTapGestureRecognizer = new TapGestureRecognizer();
            // Taps on the details area go to the same OnTapped handler as the card body, with the
            // item as parameter, so both areas lead to one handler.
            detailsTapGestureRecognizer.Tapped += OnTapped;
            detailsTapGestureRecognizer.NumberOfTapsRequired = 1;
            detailsTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            detailsGrid.GestureRecognizers.Add(detailsTapGestureRecognizer);

            // The details rows put the address and phone block in the star row 0 and the
            // codes/invitations line in the fixed 25-unit row 1.
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });

            var detailsStackLayout = new StackLayout { Orientation = StackOrientation.Vertical};
            var addressStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = 0, Margin = new Thickness(5, 20, 0, 0) };
            Grid.SetColumn(addressStackLayout, 0);

            var viewInMapIcon = new WelbeNia.Controls.FontAwesomeIcon { Text = WelbeNia.Controls.FontAwesomeIcon.MapMarkerAlt, TextColor = (Color)Xamarin.Forms.Application.Current.Resources["BlackColor"], FontSize = 16, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };

            // Only this frame, holding the address and the "View In Map" text, carries the map
            // recognizer; the marker icon beside it is not tappable.
            var viewInMapFrame = new Frame { BorderColor = Color.Transparent, HasShadow = false, Padding = 0, Margin = new Thickness(5, 0, 0, 0) };
            var viewInMapTapGestureRecognizer = new TapGestureRecognizer();
            // Binding Command to the item's LaunchMapCommand means the tap runs that command
            // directly, with no CommandParameter set, instead of a page event handler.
            viewInMapTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("LaunchMapCommand"));
            viewInMapFrame.GestureRecognizers.Add(viewInMapTapGestureRecognizer);

            var businessInfoStack = new StackLayout { Orientation = StackOrientation.Vertical };
            var businessInfoText = new Label();
            businessInfoText.SetBinding(Label.TextProperty, new Binding("BusinessAddress"));
            // The address wraps to at most two lines, so a long address does not push the phone
            // row out of the star row.
            businessInfoText.MaxLines = 2;
            businessInfoText.HorizontalOptions = LayoutOptions.Start;
            businessInfoText.VerticalTextAlignment = TextAlignment.Start;
            businessInfoText.VerticalOptions = LayoutOptions.Start;
            businessInfoText.FontSize = 14;
            businessInfoText.TextColor = (Color)Xamarin.Forms.Application.Current.Resources["BlackColor"];
            businessInfoText.Padding = new Thickness(0, 0, 0, 0);
            businessInfoText.Margin = new Thickness(0, 0, 0, 0);
            businessInfoStack.Children.Add(businessInfoText);

            var viewInMapText = new Label { Text = "View In Map", HorizontalOptions = LayoutOptions.Start, VerticalTextAlignment = TextAlignment.Center };
            viewInMapText.FontSize = 14;
            viewInMapText.Padding = new Thickness(0, 0, 0, 0);
            viewInMapText.Margin = new Thickness(0, 0, 0, 0);
            viewInMapText.TextColor = (Color)Xamarin.Forms.Application.Current.Resources["Secondary"];
            businessInfoStack.Children.Add(viewInMapText);

            viewInMapFrame.Content = businessInfoStack;
            addressStackLayout.Children.Add(viewInMapIcon);
            addressStackLayout.Children.Add(viewInMapFrame);
            detailsStackLayout.Children.Add(addressStackLayout);

            // The phone number is shown as plain bound text next to its icon; no gesture is
            // attached, so tapping it does nothing beyond the enclosing detailsGrid tap.
            var phoneStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(5, 0, 0, 0) };
            var phoneMarkerIcon = new WelbeNia.Controls.FontAwesomeIcon { Text = WelbeNia.Controls.FontAwesomeIcon.Phone, TextColor = (Color)Xamarin.Forms.Application.Current.Resources["BlackColor"], FontSize = 16, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            var phoneNumberText = new Label();
            phoneNumberText.SetBinding(Label.TextProperty, new Binding("PhoneNumber"));
            phoneNumberText.HorizontalOptions = LayoutOptions.Start;
            phoneNumberText.VerticalTextAlignment = TextAlignment.Center;
            phoneNumberText.VerticalOptions = LayoutOptions.Center;
            phoneNumberText.FontSize = 14;
            phoneNumberText.TextColor = (Color)Xamarin.Forms.Application.Current.Resources["BlackColor"];
            phoneNumberText.Margin = new Thickness(5, 0, 0, 0);
            phoneStackLayout.Children.Add(phoneMarkerIcon);
            phoneStackLayout.Children.Add(phoneNumberText);
            detailsStackLayout.Children.Add(phoneStackLayout);

            var codesAndInvitesStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(0, 0, 0, 5), HorizontalOptions = LayoutOptions.CenterAndExpand };
            // The codes and invitations line sits in details row 1 and shows only for patrons,
            // like the map marker in the header.
            Grid.SetRow(codesAndInvitesStackLayout, 1);
            codesAndInvitesStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPatron"));
            var codesCountText = new Label { VerticalOptions = LayoutOptions.Center };
            codesCountText.SetBinding(Label.TextProperty, new Binding("Codes"));
            // Singular or plural is picked by comparing the bound value with "1". The label
            // defaults to "Codes" and switches to "Code" when Codes matches 1. For example, Codes
            // = 1 with Invitations = 3 reads "1 Code | 3 Invitations", and Codes = 0 reads "0
            // Codes".
            var codesTrigger = new DataTrigger(typeof(Xamarin.Forms.Label)) { Binding = new Binding("Codes"), Value = "1" };
            codesTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Code" });
            var codesText = new Label();
            codesText.Text = "Codes";
            codesText.VerticalOptions = LayoutOptions.Center;
            codesText.Triggers.Add(codesTrigger);
            var codesInvitesSeparator = new Label { Text = " | ", VerticalOptions = LayoutOptions.Center };
            var invitesCountText = new Label { VerticalOptions = LayoutOptions.Center };
            invitesCountText.SetBinding(Label.TextProperty, new Binding("Invitations"));
            // Same singular/plural switch for Invitations: "Invitations" by default, and
            // "Invitation" when the value matches "1".
            var invitesTrigger = new DataTrigger(typeof(Xamarin.Forms.Label)) { Binding = new Binding("Invitations"), Value = "1" };
            invitesTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Invitation" });
            var invitesText = new Label();
            invitesText.Text = "Invitations";
            invitesText.VerticalOptions = LayoutOptions.Center;
            invitesText.Triggers.Add(invitesTrigger);

            // The children are added in reading order: count, word, separator, count, word.
            codesAndInvitesStackLayout.Children.Add(codesCountText);
            codesAndInvitesStackLayout.Children.Add(codesText);
            codesAndInvitesStackLayout.Children.Add(codesInvitesSeparator);
            codesAndInvitesStackLayout.Children.Add(invitesCountText);
            codesAndInvitesStackLayout.Children.Add(invitesText);
            // detailsStackLayout sets no row, so it lands in row 0 by default; the codes line was
            // placed in row 1 above.
            detailsGrid.Children.Add(detailsStackLayout);
            detailsGrid.Children.Add(codesAndInvitesStackLayout);
            detailsFrame.Content = detailsGrid;

            blackboardAndDetailsStack.Children.Add(detailsFrame);
            collapsibleGrid.Children.Add(blackboardAndDetailsStack);

            var tapLabelGrid = new Grid();
            // The footer prompt goes in root row 2, whose fixed 20-unit height matches the single
            // 20-unit row defined here.
            Grid.SetRow(tapLabelGrid, 2);
            tapLabelGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
            var tapLabel = new Label { Text = "T A P   F O R   M O R E   I N F O", FontSize = 14, TextColor = Color.Black, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(10, 2, 10, 2) };
            tapLabelGrid.Children.Add(tapLabel);

            // The three sections are attached to root only here, after their row numbers are set.
            // Each Grid.SetRow call above decides which root row a section takes.
            root.Children.Add(favoriteBorder);
            root.Children.Add(collapsibleGrid);
            root.Children.Add(tapLabelGrid);
            borderFrame.Content = root;

            // Each call creates a fresh NameScope attached to its own borderFrame, so the seven
            // names below resolve per card and never clash with the same names on other cards.
            var nameScope = new NameScope();
            NameScope.SetNameScope(borderFrame, nameScope);
            ((INameScope)nameScope).RegisterName("BorderFrame", borderFrame);
            // StyleId is filled with the registered name only when empty, so any StyleId already
            // set stays and the rest gain one for identification.
            if (borderFrame.StyleId == null)
                borderFrame.StyleId = "BorderFrame";
            ((INameScope)nameScope).RegisterName("PromotionGrid", root);
            if (root.StyleId == null)
                root.StyleId = "PromotionGrid";
            ((INameScope)nameScope).RegisterName("CollapsibleGrid", collapsibleGrid);
            if (collapsibleGrid.StyleId == null)
                collapsibleGrid.StyleId = "CollapsibleGrid";
            ((INameScope)nameScope).RegisterName("BlackboardImage", blackboardImage);
            if (blackboardImage.StyleId == null)
                blackboardImage.StyleId = "BlackboardImage";
            ((INameScope)nameScope).RegisterName("PromotionDetails", detailsFrame);
            if (detailsFrame.StyleId == null)
                detailsFrame.StyleId = "PromotionDetails";
            ((INameScope)nameScope).RegisterName("TapLabelGrid", tapLabelGrid);
            if (tapLabelGrid.StyleId == null)
                tapLabelGrid.StyleId = "TapLabelGrid";
            ((INameScope)nameScope).RegisterName("TapLabel", tapLabel);
            if (tapLabel.StyleId == null)
                tapLabel.StyleId = "TapLabel";

            // The frame is returned as object, with its whole tree and name scope already built,
            // so the caller gets a finished card per call.
            return borderFrame;
        }
    }
}
