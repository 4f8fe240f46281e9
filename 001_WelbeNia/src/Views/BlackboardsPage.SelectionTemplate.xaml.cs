/*
 * Builds the look of each item in a navigation list for the blackboards page, in code rather than
 * XAML. Each item is a bordered frame, inside a transparent outer frame, holding an icon and a
 * label. Data triggers restyle the border, icon and text from the item's IsActive, IsMySpots and
 * IsFavorites values. Taps go to OnNavItemTapped with the item itself attached. Colours come from
 * GetResource, which looks in page resources before application resources.
 */
using System;

using Xamarin.Forms;

using WelbeNia.Controls;
using WelbeNia.ViewModels;
using WelbeNia.Services;
using Xamarin.Essentials;

namespace WelbeNia.Views
{
	public partial class BlackboardsPage : ContentPage
	{
        /// <summary>
        /// Each call returns a new DataTemplate, and its factory lambda runs once per rendered
        /// item, so every item gets its own controls, gesture recognizer and triggers.
        /// </summary>
        private DataTemplate CreateNavItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // The outer frame adds no padding, border or shadow of its own; it only holds the
                // item frame, whose margin of 20 on the left and 10 elsewhere sets the inset
                // within the cell.
                var outerFrame = new Frame
                {
                    BorderColor = Color.Transparent,
                    Padding = new Thickness(0),
                    Margin = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HasShadow = false
                };

                var itemFrame = new Frame
                {
                    BackgroundColor = (Color)GetResource("LightBackgroundColor"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(10, 5, 10, 5),
                    Margin = new Thickness(20, 10, 10, 10),
                    HasShadow = false
                };

                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += OnNavItemTapped;
                // The "." path binds the whole item as the CommandParameter, so the tapped item
                // can be reached from the recognizer.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemFrame.GestureRecognizers.Add(tapGesture);

                // There is a trigger for true and one for false, so the border is Primary when
                // active and LightTextColor when inactive. A value that matches neither leaves the
                // Transparent border set above.
                var activeFrameTrigger = new DataTrigger(typeof(Frame)) { Binding = new Binding("IsActive"), Value = true };
                activeFrameTrigger.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = GetResource("Primary") });
                itemFrame.Triggers.Add(activeFrameTrigger);

                var inactiveFrameTrigger = new DataTrigger(typeof(Frame)) { Binding = new Binding("IsActive"), Value = false };
                inactiveFrameTrigger.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = GetResource("LightTextColor") });
                itemFrame.Triggers.Add(inactiveFrameTrigger);

                var itemLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HeightRequest = 34
                };

                var icon = new FontAwesomeIcon
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(2),
                    FontSize = 18,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                icon.SetBinding(Label.TextProperty, new Binding("Icon"));
                icon.SetBinding(Label.TextColorProperty, new Binding("IconColor"));
                // The icon is hidden whenever UsesIcon is false, and the label then sits alone in
                // the row.
                icon.SetBinding(VisualElement.IsVisibleProperty, new Binding("UsesIcon"));

                // While IsMySpots is true, these setters override the bound Icon and IconColor,
                // showing the map glyph in Primary whatever the item supplies.
                var mySpotsTrigger = new DataTrigger(typeof(FontAwesomeIcon)) { Binding = new Binding("IsMySpots"), Value = true };
                mySpotsTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("Primary") });
                mySpotsTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = FontAwesomeIcon.Map });
                icon.Triggers.Add(mySpotsTrigger);

                var favoritesTrigger = new DataTrigger(typeof(FontAwesomeIcon)) { Binding = new Binding("IsFavorites"), Value = true };
                favoritesTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("FavoriteColor") });
                favoritesTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = FontAwesomeIcon.Heart });
                icon.Triggers.Add(favoritesTrigger);

                itemLayout.Children.Add(icon);

                var textLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontSize = 16
                };
                textLabel.SetBinding(Label.TextProperty, new Binding("Text"));

                var activeLabelTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding("IsActive"), Value = true };
                activeLabelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("Primary") });
                textLabel.Triggers.Add(activeLabelTrigger);

                var inactiveLabelTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding("IsActive"), Value = false };
                inactiveLabelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("LightTextColor") });
                textLabel.Triggers.Add(inactiveLabelTrigger);

                itemLayout.Children.Add(textLabel);

                itemFrame.Content = itemLayout;
                outerFrame.Content = itemFrame;

                return outerFrame;
            });
        }

        /// <summary>
        /// Page resources win over application resources for the same key. If the page has no such
        /// key, the application dictionary's indexer is used, and it throws when the key is missing
        /// there too.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Opens a fixed booking address in the system-preferred browser. It is async void because
        /// it serves as an event handler.
        /// </summary>
        private async void Calendar_Tapped(object sender, EventArgs e)
        {
            await Browser.OpenAsync("https://booking.example/series/session", BrowserLaunchMode.SystemPreferred);
        }
    }
}
