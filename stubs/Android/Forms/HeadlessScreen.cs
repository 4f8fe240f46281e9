// Stand-in for the Forms Android renderers: shows the app's pages on a phone-sized screen without drawing them.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// As renderers do, it enables each element that joins the tree, lays out the page on screen,
    /// sends Appearing and Disappearing as pages come and go, and builds the items of item views
    /// from their templates. CurrentPage and Describe tell what the screen shows.
    /// </summary>
    public static class HeadlessScreen
    {
        public const double Width = 360;
        public const double Height = 640;

        static Application shown;
        static Page mainPage;
        static readonly System.Collections.Concurrent.ConcurrentDictionary<Page, Page> shownIn = new System.Collections.Concurrent.ConcurrentDictionary<Page, Page>();

        public static Page CurrentPage
        {
            get
            {
                if (shown?.MainPage == null)
                    return null;
                var modal = shown.MainPage.Navigation.ModalStack.LastOrDefault();
                return Innermost(modal ?? shown.MainPage);
            }
        }

        internal static void Show(Application application)
        {
            if (shown != null)
            {
                shown.DescendantAdded -= OnDescendantAdded;
                shown.PropertyChanged -= OnApplicationPropertyChanged;
                shown.ModalPushed -= OnModalPushed;
                shown.ModalPopped -= OnModalPopped;
                mainPage?.SendDisappearing();
            }
            shown = application;
            mainPage = null;
            shownIn.Clear();
            application.DescendantAdded += OnDescendantAdded;
            application.PropertyChanged += OnApplicationPropertyChanged;
            application.ModalPushed += OnModalPushed;
            application.ModalPopped += OnModalPopped;
            ShowMainPage();
        }

        /// <summary>
        /// The page on screen and the texts it shows, one per line, for a reader of the screen.
        /// </summary>
        public static string Describe()
        {
            string text = null;
            HeadlessMainThread.Current.Send(_ => text = DescribeCurrentPage(), null);
            return text;
        }

        static string DescribeCurrentPage()
        {
            var page = CurrentPage;
            if (page == null)
                return "(nothing on screen)";
            var lines = new List<string> { $"[{page.GetType().Name}] {page.Title}" };
            Collect(page, lines);
            return string.Join(Environment.NewLine, lines);
        }

        static void Collect(Element element, List<string> lines)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    lines.Add("  " + label.Text);
                    break;
                case Button button:
                    lines.Add($"  ({button.Text})");
                    break;
                case Entry entry:
                    lines.Add($"  [{entry.Placeholder}: {entry.Text}]");
                    break;
                case Switch toggle:
                    lines.Add("  <" + (toggle.IsToggled ? "on" : "off") + ">");
                    break;
            }
            var children = ((IElementController)element).LogicalChildren;
            foreach (var child in children)
            {
                if (child is Page || (element is CarouselView carousel && child != Shown(carousel, children)))
                    continue;
                Collect(child, lines);
            }
        }

        /// <summary>
        /// A carousel shows the card of its current item, or the one at its position.
        /// </summary>
        static Element Shown(CarouselView carousel, IReadOnlyList<Element> cards)
        {
            return cards.FirstOrDefault(c => c.BindingContext == carousel.CurrentItem) ?? cards.ElementAtOrDefault(carousel.Position);
        }

        static Page Innermost(Page page)
        {
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        static void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                ShowMainPage();
        }

        static void ShowMainPage()
        {
            mainPage?.SendDisappearing();
            mainPage = shown.MainPage;
            if (mainPage == null)
                return;
            EnableAll(mainPage);
            Arrange(mainPage);
            mainPage.SendAppearing();
        }

        static void OnModalPushed(object sender, ModalPushedEventArgs e)
        {
            EnableAll(e.Modal);
            Arrange(e.Modal);
            e.Modal.SendAppearing();
        }

        static void OnModalPopped(object sender, ModalPoppedEventArgs e)
        {
            e.Modal.SendDisappearing();
            var below = shown.MainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage;
            below?.SendAppearing();
        }

        static void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            Enable(e.Element);
        }

        static void EnableAll(Page page)
        {
            Enable(page);
            foreach (var element in page.Descendants())
                Enable(element);
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
            {
                if (visual.IsPlatformEnabled)
                    return;
                visual.IsPlatformEnabled = true;
            }
            if (element is IPageContainer<Page> container && element is Page page)
            {
                shownIn[page] = container.CurrentPage;
                page.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName != nameof(IPageContainer<Page>.CurrentPage))
                        return;
                    shownIn.TryGetValue(page, out var previous);
                    shownIn[page] = container.CurrentPage;
                    Replace(page, previous, container.CurrentPage);
                };
            }
            if (element is ItemsView items)
                Realize(items);
        }

        /// <summary>
        /// A page change inside a container on screen: the page that leaves disappears, the page
        /// that comes is laid out and appears.
        /// </summary>
        static void Replace(Page container, Page leaving, Page coming)
        {
            if (!IsOnScreen(container))
                return;
            if (leaving != coming)
                leaving?.SendDisappearing();
            if (coming != null)
            {
                Arrange(coming);
                coming.SendAppearing();
            }
        }

        static bool IsOnScreen(Page page)
        {
            for (Element element = page; element != null; element = element.Parent)
            {
                if (element.Parent is IPageContainer<Page> container && container.CurrentPage != element)
                    return false;
                if (element == mainPage || shown.MainPage.Navigation.ModalStack.Contains(element))
                    return true;
            }
            return false;
        }

        static void Arrange(Page page)
        {
            // Each page, and the current page of each container, gets the whole 360 by 640 screen,
            // where Android's renderers place a container's page below its navigation or tab bar.
            page.Layout(new Rectangle(0, 0, Width, Height));
            if (page is IPageContainer<Page> container && container.CurrentPage != null)
                Arrange(container.CurrentPage);
        }

        /// <summary>
        /// Builds one view per item from the template, as the item views' renderers do, and keeps
        /// them in step with ItemsSource and its changes.
        /// </summary>
        static void Realize(ItemsView items)
        {
            INotifyCollectionChanged observed = null;
            NotifyCollectionChangedEventHandler onChanged = (s, e) => Rebuild(items);
            void Observe()
            {
                if (observed != null)
                    observed.CollectionChanged -= onChanged;
                observed = items.ItemsSource as INotifyCollectionChanged;
                if (observed != null)
                    observed.CollectionChanged += onChanged;
                Rebuild(items);
            }
            items.PropertyChanged += (s, e) =>
            {
                // Only ItemsSource and ItemTemplate are watched here, so EmptyView, headers,
                // footers and ItemsLayout are never shown, unlike on Android.
                if (e.PropertyName == nameof(ItemsView.ItemsSource) || e.PropertyName == nameof(ItemsView.ItemTemplate))
                    Observe();
            };
            items.SizeChanged += (s, e) => ArrangeItems(items);
            Observe();
        }

        static void Rebuild(ItemsView items)
        {
            // Every change removes all item views and builds one for every item again, where
            // Android's RecyclerView-based renderers build views only for items on screen and
            // update them item by item.
            foreach (var old in ((IElementController)items).LogicalChildren.ToList())
                items.RemoveLogicalChild(old);

            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.ItemTemplate != null)
            {
                foreach (var item in source)
                {
                    var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                    var content = template.CreateContent();
                    var view = content as View ?? (content as ViewCell)?.View;
                    if (view == null)
                        continue;
                    view.BindingContext = item;
                    items.AddLogicalChild(view);
                }
            }
            ArrangeItems(items);

            if (items is CarouselView carousel && source.Count > 0 && !source.Contains(carousel.CurrentItem))
                carousel.CurrentItem = source[Math.Max(0, Math.Min(carousel.Position, source.Count - 1))];
        }

        static void ArrangeItems(ItemsView items)
        {
            double x = 0;
            foreach (var view in ((IElementController)items).LogicalChildren.OfType<View>())
            {
                if (items is CarouselView)
                {
                    // Each card fills the whole carousel; PeekAreaInsets and item spacing, which
                    // Android's carousel applies, are ignored.
                    view.Layout(new Rectangle(0, 0, items.Width > 0 ? items.Width : Width, items.Height > 0 ? items.Height : Height));
                }
                else
                {
                    // Items go in one row, left to right, each at its measured size, whatever
                    // ItemsLayout says; a CollectionView on Android lists them vertically by
                    // default.
                    var size = view.Measure(double.PositiveInfinity, items.Height > 0 ? items.Height : Height).Request;
                    view.Layout(new Rectangle(x, 0, size.Width, size.Height));
                    x += size.Width;
                }
            }
        }
    }
}
