/*
 * Builds the selection list for the blackboards page. It fetches the available city selections,
 * then fills Items with two fixed entries followed by one entry per city. Each entry's
 * LoadItemsCommand calls a load method on the parent page's Blackboards view model. The finally
 * block updates the busy, offline and empty flags whether or not the fetch succeeds.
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
    public class BlackboardSelectionsViewModel : BaseViewModel
    {
        #region Private Properties
        private BlackboardsPageViewModel _parent;
        private ObservableCollection<BlackboardSelectionViewModel> _items;
        #endregion
        #region Public Properties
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
        public IDataStore<BlackboardSelection> DataStore => Xamarin.Forms.DependencyService.Get<IDataStore<BlackboardSelection>>();
        #endregion
        #region Command Methods
        public ICommand PopulateSelectionsCommand { get; set; }
        async Task PopulateSelections()
        {
            IsBusy = true;
            try
            {
                // Items is cleared only after the fetch returns, so a failing fetch leaves the
                // previous entries in place.
                var items = await DataStore.GetItemsAsync(false, null);
                Items.Clear();

                Items.Add(new BlackboardSelectionViewModel("My Spots", true, FontAwesomeIcon.Map, Color.Blue) { LoadItemsCommand = new Xamarin.Forms.Command(async () => await _parent.Blackboards.LoadMySpotBlackboards()) });
                Items.Add(new BlackboardSelectionViewModel("My Favorites", true, FontAwesomeIcon.Heart, Color.Blue) { LoadItemsCommand = new Xamarin.Forms.Command(async () => await _parent.Blackboards.LoadMyFavoriteBlackboards()) });
                foreach (var item in items)
                {
                    // Every city entry calls the same LoadCityBlackboards, which reads the City
                    // field of the shared BlackboardsViewModel; nothing in this command sets that
                    // field.
                    Items.Add(new BlackboardSelectionViewModel(item) { LoadItemsCommand = new Xamarin.Forms.Command(async () => await _parent.Blackboards.LoadCityBlackboards()) });
                }
            }
            catch (Exception ex)
            {}
            finally
            {
                IsBusy = false;
                IsOffline = !CrossConnectivity.Current.IsConnected;
                // IsEmpty can be true only while online: with no connection, IsOffline is true and
                // IsEmpty is false, however many entries there are.
                IsEmpty = !IsOffline && Items.Count == 0;
            }
        }
        #endregion
        #region Constructors
        public BlackboardSelectionsViewModel(BlackboardsPageViewModel parent)
        {
            _parent = parent;
            PopulateSelectionsCommand = new Xamarin.Forms.Command(async () => await PopulateSelections());
        }
        #endregion
        
    }
}
