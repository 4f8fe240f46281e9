/*
 * Loads and holds the blackboard cards shown in a carousel, together with the layout values the
 * view binds for card size, margins and peek. The three load methods share one pattern. Each
 * cancels every pending load and installs a fresh cancellation source for itself. It then fetches
 * a page from the data store, keyed by City and Page, replaces Items with a new collection and
 * raises OnFinishedLoadingItems. The public Clear and Page fields, set before a load, decide
 * whether the fetched page replaces or extends the current cards, and which page is requested.
 */
using WelbeNia.Models;
using WelbeNia.Controls;
using WelbeNia.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Thickness = Xamarin.Forms.Thickness;
using Plugin.Connectivity;

namespace WelbeNia.ViewModels
{
    public class BlackboardsViewModel : BaseViewModel
    {
        #region Constants
        private const string _namespace = "mobile";
        private const double _verticalCardMargin = 10;
        private const double _foldPercentage = 0;
        #endregion

        #region Private Properties
        bool _isTesting { get; set; } = true;
        private double _topCardHeight = .5;
        private double _carouselPeek;
        private Thickness _horizontalCardMargin;
        private double _cardHeight;
        private double _cardWidth;
        private bool _isLoadingCitiesBusy = false;

        /// <summary>
        /// One source per kind of load. Each load cancels all three and replaces its own, keeping a
        /// local reference so it can later tell whether a newer load has superseded it.
        /// </summary>
        private CancellationTokenSource cancelFavorites;
        private CancellationTokenSource cancelMySpots;
        private CancellationTokenSource cancelCities;

        private ObservableCollection<BlackboardDetailsViewModel> _items;
        #endregion

        #region Public Properties
        /// <summary>
        /// Sent as the Page value of every fetch; nothing in this class changes it.
        /// </summary>
        public int Page { get; set; }
        /// <summary>
        /// When true, each load empties Items before fetching, so the new page replaces the cards.
        /// When false, the page is appended: 10 cards plus a fetched page of 5 gives 15.
        /// </summary>
        public bool Clear = true;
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
        /// <summary>
        /// The remaining fraction after TopCardHeight: the default of 0.5 gives 0.5, and a top of
        /// 0.7 gives 0.3.
        /// </summary>
        public double BottomCardHeight
        {
            get
            {
                return (1 - _topCardHeight);
            }
        }

        public string EmptyMessage
        {
            get
            {
                return "No Blackboards";
            }
        }
        public string EmptyIcon
        {
            get
            {
                return FontAwesomeIcon.Map;
            }
        }

        /// <summary>
        /// The city name sent by LoadCityBlackboards; the My Spots and My Favorites loads send
        /// fixed City values instead.
        /// </summary>
        public string City;
        /// <summary>
        /// Resolved through DependencyService on every access rather than cached.
        /// </summary>
        public IDataStore<BlackboardDetails> DataStore => Xamarin.Forms.DependencyService.Get<IDataStore<BlackboardDetails>>();

        /// <summary>
        /// Each load assigns a whole new collection here instead of adding cards one by one, so the
        /// view gets a single Items change notification per load.
        /// </summary>
        public ObservableCollection<BlackboardDetailsViewModel> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new ObservableCollection<BlackboardDetailsViewModel>();
                }
                return _items;
            }
            set
            {
                _items = value;
                RaisePropertyChangedEvent("Items");
            }
        }

        public ICommand LoadMySpotBlackboardsCommand { get; set; }
        public ICommand LoadMyFavoriteBlackboardsCommand { get; set; }
        public ICommand LoadCityBlackboardsCommand { get; set; }
        #endregion

        #region Delegate and Events
        public delegate void FinishedLoadingItemsEvent(object sender, EventArgs e);
        /// <summary>
        /// Raised only once a load's cards are in Items; superseded or failed loads skip it. The
        /// sender is a new plain object, not this view model.
        /// </summary>
        public event FinishedLoadingItemsEvent OnFinishedLoadingItems;
        #endregion

        #region Public Methods
        public async Task LoadMySpotBlackboards()
        {
            // Must run before the new source is assigned; otherwise this call would cancel its own
            // token.
            CancelAllTasks();
            var cancellation = cancelMySpots = new CancellationTokenSource();
            IsBusy = true;
            try
            {
                //clear Items if primary list
                if (Clear)
                    Items.Clear();

                // When Clear is set, the cards are removed before this await, so they are gone
                // while the fetch runs. The City key carries the fixed value MySpots rather than
                // the City field.
                var items = await DataStore.GetItemsAsync(true, new Dictionary<string, string>() { { "City", "MySpots" }, { "Page", Page.ToString() } });
                // This call's own source is checked only after the fetch returns. If a newer load
                // started meanwhile, this throws into the catch, so the stale page never reaches
                // Items and no finished event is raised.
                if (cancellation.Token.IsCancellationRequested)
                    throw new Exception("process was cancelled");
                // Copies the current cards (none if Clear was set), then appends one view model
                // per fetched record.
                var newList = new List<BlackboardDetailsViewModel>();
                newList.AddRange(Items);
                foreach (var item in items)
                {
                    newList.Add(new BlackboardDetailsViewModel(item));
                }
                Items = new ObservableCollection<BlackboardDetailsViewModel>(newList);
                OnFinishedLoadingItems?.Invoke(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs for every outcome, including a superseded load, and recomputes the offline
                // and empty flags from the current connection and Items.
                IsBusy = false;
                IsOffline = !CrossConnectivity.Current.IsConnected;
                IsEmpty = !IsOffline && Items.Count == 0;
            }
        }

        public async Task LoadMyFavoriteBlackboards()
        {
            CancelAllTasks();
            var cancellation = cancelFavorites = new CancellationTokenSource();
            IsBusy = true;
            try
            {
                //clear Items if primary list
                if (Clear)
                    Items.Clear();

                // Same flow as LoadMySpotBlackboards, with MyFavorites as the City value and its
                // own cancellation source.
                var items = await DataStore.GetItemsAsync(true, new Dictionary<string, string>() { { "City", "MyFavorites" }, { "Page", Page.ToString() } });
                if (cancellation.Token.IsCancellationRequested)
                    throw new Exception("process was cancelled");
                var newList = new List<BlackboardDetailsViewModel>();
                newList.AddRange(Items);
                foreach (var item in items)
                {
                    newList.Add(new BlackboardDetailsViewModel(item));
                }
                Items = new ObservableCollection<BlackboardDetailsViewModel>(newList);
                OnFinishedLoadingItems?.Invoke(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
                IsOffline = !CrossConnectivity.Current.IsConnected;
                IsEmpty = !IsOffline && Items.Count == 0;
            }
        }

        public async Task LoadCityBlackboards()
        {
            CancelAllTasks();
            var cancellation = cancelCities = new CancellationTokenSource();
            IsBusy = true;
            try
            {
                //clear Items if primary list
                if (Clear)
                    Items.Clear();

                // Same flow, but sends the City field; if City is null, the dictionary holds a
                // null value for that key.
                var items = await DataStore.GetItemsAsync(true, new Dictionary<string, string>() { { "City", City }, { "Page", Page.ToString() } });
                if (cancellation.Token.IsCancellationRequested)
                    throw new Exception("process was cancelled");
                var newList = new List<BlackboardDetailsViewModel>();
                newList.AddRange(Items);
                foreach (var item in items)
                {
                    newList.Add(new BlackboardDetailsViewModel(item));
                }
                Items = new ObservableCollection<BlackboardDetailsViewModel>(newList);
                OnFinishedLoadingItems?.Invoke(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
                IsOffline = !CrossConnectivity.Current.IsConnected;
                IsEmpty = !IsOffline && Items.Count == 0;
            }
        }

        /// <summary>
        /// Cancels whichever sources are current; the constructor creates all three, so none is
        /// null on the first load.
        /// </summary>
        void CancelAllTasks()
        {
            cancelCities.Cancel();
            cancelMySpots.Cancel();
            cancelFavorites.Cancel();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Wires one command to each load method and creates the three cancellation sources.
        /// </summary>
        public BlackboardsViewModel()
        {
            Title = "My Title!!@";
            LoadMySpotBlackboardsCommand = new Xamarin.Forms.Command(async () => await LoadMySpotBlackboards());
            LoadMyFavoriteBlackboardsCommand = new Xamarin.Forms.Command(async () => await LoadMyFavoriteBlackboards());
            LoadCityBlackboardsCommand = new Xamarin.Forms.Command(async () => await LoadCityBlackboards());
            cancelCities = new CancellationTokenSource();
            cancelFavorites = new CancellationTokenSource();
            cancelMySpots = new CancellationTokenSource();
        }
        #endregion
    }
}
