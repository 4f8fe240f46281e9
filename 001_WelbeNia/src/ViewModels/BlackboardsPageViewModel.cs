/*
 * Top-level view model of the blackboards page. It lazily creates and owns one
 * BlackboardsViewModel, which holds the loaded cards. It also creates one
 * BlackboardSelectionsViewModel, passing this page as the parent, so that the selection entries
 * can reach Blackboards. Separately, it keeps its own Items selection list, which
 * PopulateSelections fills with My Spots (marked active), My Favorites, and one entry per fetched
 * city.
 */
using System.Collections.ObjectModel;
using WelbeNia.Models;
using WelbeNia.Controls;
using WelbeNia.Services;
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Connectivity;

namespace WelbeNia.ViewModels
{
    public class BlackboardsPageViewModel : BaseViewModel
    {
        #region Private Properties
        private BlackboardSelectionsViewModel _selections;
        private BlackboardsViewModel _blackboards;
        private ObservableCollection<BlackboardSelectionViewModel> _items;
        #endregion

        #region Public Properties
        /// <summary>
        /// Created on first read, so the selection commands and this page's own entries all call
        /// the same instance unless the setter replaces it.
        /// </summary>
        public BlackboardsViewModel Blackboards
        {
            get
            {
                if (_blackboards == null)
                {
                    _blackboards = new BlackboardsViewModel();
                }
                return _blackboards;
            }
            set
            {
                _blackboards = value;
                RaisePropertyChangedEvent("Blackboards");
            }
        }
        public ObservableCollection<BlackboardSelectionViewModel> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new ObservableCollection<BlackboardSelectionViewModel>();
                }
                return _items;
            }
            set
            {
                _items = value;
                RaisePropertyChangedEvent("Items");
            }
        }
        public BlackboardSelectionsViewModel Selections
        {
            get
            {
                if (_selections == null)
                {
                    _selections = new BlackboardSelectionsViewModel(this);
                }
                return _selections;
            }
            set
            {
                _selections = value;
                RaisePropertyChangedEvent("Selections");
            }
        }
        public IDataStore<BlackboardSelection> DataStore => Xamarin.Forms.DependencyService.Get<IDataStore<BlackboardSelection>>();
        #endregion

        #region Command Methods
        public ICommand PopulateSelectionsCommand { get; set; }
        /// <summary>
        /// Follows the same steps as BlackboardSelectionsViewModel.PopulateSelections, but passes
        /// true as the fetch's first argument and sets the IsActive, IsMySpots and IsFavorites
        /// flags on the fixed entries.
        /// </summary>
        async Task PopulateSelections()
        {
            IsBusy = true;
            try
            {
                var items = await DataStore.GetItemsAsync(true, null);
                Items.Clear();

                Items.Add(new BlackboardSelectionViewModel("My Spots", true, FontAwesomeIcon.Map, Color.Blue) { LoadItemsCommand = new Xamarin.Forms.Command(async () => await Blackboards.LoadMySpotBlackboards()), IsActive = true, IsMySpots = true });
                Items.Add(new BlackboardSelectionViewModel("My Favorites", true, FontAwesomeIcon.Heart, Color.Blue) { LoadItemsCommand = new Xamarin.Forms.Command(async () => await Blackboards.LoadMyFavoriteBlackboards()), IsFavorites = true });
                foreach (var item in items)
                {
                    Items.Add(new BlackboardSelectionViewModel(item) { LoadItemsCommand = new Xamarin.Forms.Command(async () => await Blackboards.LoadCityBlackboards()) });
                }
            }
            catch (Exception ex)
            {}
            finally
            {
                IsBusy = false;
                IsOffline = !CrossConnectivity.Current.IsConnected;
                // If the first fetch fails while online, Items stays empty and IsEmpty becomes
                // true. After any successful fetch, the two fixed entries keep Items from being
                // empty.
                IsEmpty = !IsOffline && Items.Count == 0;
            }
        }
        /// <summary>
        /// Walks Selections.Items, not this page's Items, setting IsActive to false on each entry,
        /// then sets it on the given entry; a null selection throws after the others have been
        /// cleared.
        /// </summary>
        public void SetSelectionActive(BlackboardSelectionViewModel selection)
        {
            foreach (var sel in Selections.Items)
                sel.IsActive = false;
            selection.IsActive = true;
        }
        #endregion

        #region Constructors
        public BlackboardsPageViewModel()
        {
            PopulateSelectionsCommand = new Xamarin.Forms.Command(async () => await PopulateSelections());
        }
        #endregion
    }
}
