/*
 * Backs one carousel list of invitations. It carries card layout numbers the view sets and reads,
 * the empty-state text and icon, and Items. LoadItems fetches one page from the promotion store
 * with the Active flag and wraps each promotion in a PromotionDetailViewModel. It then replaces
 * Items with a new collection of old and new cards and raises OnFinishedLoadingItems. Finally it
 * derives IsOffline and IsEmpty from the device's connectivity. LoadItemsCommand is the entry
 * point for the view.
 */
using WelbeNia.Models;
using WelbeNia.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Plugin.Connectivity;

namespace WelbeNia.ViewModels
{
    /// <summary>
    /// Holds the paged invitation cards of one list, active or historical. With Clear true a load
    /// starts again from Page; with Clear false it appends the page after the last one loaded.
    /// </summary>
    public class PromotionListViewModel : BaseViewModel
    {
        #region Constants
        /// <summary>
        /// Read through VerticalCardMargin, which has no setter, so it stays 10.
        /// </summary>
        private const double _verticalCardMargin = 10;
        private const double _foldPercentage = 0;
        #endregion

        #region Private Properties
        private bool _active;
        /// <summary>
        /// Half until the view assigns a height.
        /// </summary>
        private double _topCardHeight = .5;
        private double _carouselPeek;
        private Thickness _horizontalCardMargin;
        private double _cardHeight;
        private double _cardWidth;
        private string _emptyMessage;
        private string _emptyIcon;
        private ObservableCollection<PromotionDetailViewModel> _items;
        #endregion

        #region Public Properties
        public INavigation Navigation { get; set; }
        /// <summary>
        /// Read and advanced only by LoadItems. It is never reset, so a load with Clear true
        /// fetches the current Page again.
        /// </summary>
        public int Page { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// A public field, not a property, so changing it raises no notification and a binding
        /// cannot target it.
        /// </summary>
        public bool Clear = true;
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                // This and the setters below notify on every assignment, even of the same value.
                RaisePropertyChangedEvent("Active");
            }
        }
        public double CarouselPeek
        {
            get
            {
                return _carouselPeek;
            }
            set
            {
                _carouselPeek = value;
                RaisePropertyChangedEvent("CarouselPeek");
            }
        }
        public Thickness HorizontalCardMargin
        {
            get
            {
                return _horizontalCardMargin;
            }
            set
            {
                _horizontalCardMargin = value;
                RaisePropertyChangedEvent("HorizontalCardMargin");
            }
        }
        public double CardHeight
        {
            get
            {
                return _cardHeight;
            }
            set
            {
                _cardHeight = value;
                RaisePropertyChangedEvent("CardHeight");
            }
        }
        public double CardWidth
        {
            get
            {
                return _cardWidth;
            }
            set
            {
                _cardWidth = value;
                RaisePropertyChangedEvent("CardWidth");
            }
        }
        public double VerticalCardMargin
        {
            get
            {
                return _verticalCardMargin;
            }
        }
        public double FoldPercentage
        {
            get
            {
                return _foldPercentage;
            }
        }
        public double TopCardHeight
        {
            get
            {
                return _topCardHeight;
            }
            set
            {
                _topCardHeight = value;
                RaisePropertyChangedEvent("TopCardHeight");
            }
        }
        public string EmptyMessage
        {
            get
            {
                return _emptyMessage;
            }
            set
            {
                _emptyMessage = value;
                RaisePropertyChangedEvent("EmptyMessage");
            }
        }
        public string EmptyIcon
        {
            get
            {
                return _emptyIcon;
            }
            set
            {
                _emptyIcon = value;
                RaisePropertyChangedEvent("EmptyIcon");
            }
        }
        /// <summary>
        /// Looked up from DependencyService on every access, so each load uses whatever store is
        /// registered at that moment.
        /// </summary>
        public IDataStore<Promotion> DataStore => DependencyService.Get<IDataStore<Promotion>>();

        public ObservableCollection<PromotionDetailViewModel> Items
        {
            get
            {
                // Created on first read, so LoadItems can clear and copy it before anything has
                // been assigned.
                if (_items == null)
                {
                    _items = new ObservableCollection<PromotionDetailViewModel>();
                }
                return _items;
            }
            set
            {
                _items = value;
                RaisePropertyChangedEvent("Items");
            }
        }

        public ICommand LoadItemsCommand { get; set; }
        #endregion

        #region Delegate and Events
        public delegate void FinishedLoadingItemsEvent(object sender, EventArgs e);
        /// <summary>
        /// Raised after Items has been replaced; the sender is a fresh object, not this view model.
        /// </summary>
        public event FinishedLoadingItemsEvent OnFinishedLoadingItems;
        #endregion

        #region Public Methods
        public async Task LoadItems()
        {
            IsBusy = true;
            try
            {
                // Example: with Page 2 and Clear false, Page becomes 3 and page 3 is appended.
                // With Clear true the list empties and page 2 is fetched again.
                if (Clear)
                    Items.Clear();
                else
                    Page++;

                // Both values go as strings, Active as "True" or "False", and every call forces a
                // refresh.
                var items = await DataStore.GetItemsAsync(true, new Dictionary<string, string>() { { "Page", Page.ToString() }, { "Active", Active.ToString() } });
                var newList = new List<PromotionDetailViewModel>();
                // Starting from the current items makes an append keep earlier cards, while a
                // cleared load starts from an empty list.
                newList.AddRange(Items);
                foreach (var item in items)
                {
                    newList.Add(new PromotionDetailViewModel(item));
                }
                // Replacing the collection raises a single Items change, instead of one add
                // notification per card.
                Items = new ObservableCollection<PromotionDetailViewModel>(newList);
                OnFinishedLoadingItems?.Invoke(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs after a success or a caught failure, so the busy state always ends.
                IsBusy = false;
                IsOffline = !CrossConnectivity.Current.IsConnected;
                // Offline wins: with no connection and no items the view shows the offline state,
                // not the empty message.
                IsEmpty = !IsOffline && Items.Count == 0;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Active, message and icon go straight to the backing fields, so construction raises no
        /// change notifications.
        /// </summary>
        public PromotionListViewModel(INavigation navigation, string title, object filter, bool active, string emptyMessage, string emptyIcon)
        {
            Navigation = navigation;
            Title = title;
            _active = active;
            _emptyMessage = emptyMessage;
            _emptyIcon = emptyIcon;
            LoadItemsCommand = new Command(async () => await LoadItems());
        }
        #endregion
    }
}
