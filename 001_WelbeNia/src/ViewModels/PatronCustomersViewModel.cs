/*
 * Loads customers from the data store registered with DependencyService into the observable
 * Customers collection, which a list can bind to, each time LoadItemsCommand runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using WelbeNia.Models;
using WelbeNia.Services;

namespace WelbeNia.ViewModels
{
    public class PatronCustomersViewModel : BaseViewModel
    {

        public IDataStore<WelbeNia.Models.Customer> DataStore => DependencyService.Get<IDataStore<WelbeNia.Models.Customer>>();
        public ObservableCollection<WelbeNia.Models.Customer> Customers { get; set; }
        public Command LoadItemsCommand { get; set; }


        public PatronCustomersViewModel()
        {
            Title = "Customers";
            Customers = new ObservableCollection<WelbeNia.Models.Customer>();
            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }

        async Task ExecuteLoadItemsCommand()
        {
            // While a load is in progress, a second run returns at once; finally resets IsBusy
            // even when the load fails.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {

                // Clearing first means a failed fetch leaves the list empty or partly filled, and
                // the exception is discarded without a message.
                Customers.Clear();

                var customers = await DataStore.GetItemsAsync(true);

                foreach (var item in customers)
                {
                    Customers.Add(item);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

    }
}
