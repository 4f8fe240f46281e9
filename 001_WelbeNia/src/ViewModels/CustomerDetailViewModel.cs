/*
 * Shows one customer taken from a CustomerRedeemedCodes record and offers map launching and back
 * navigation. The constructor takes Title from the business name and wires the commands. The view
 * must assign Navigation before BackNavCommand runs, because BackNav pops through it. LaunchMap
 * builds a map query for the current platform from the business name and address, and opens it
 * only when the device reports a handler for it.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using WelbeNia.Models;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace WelbeNia.ViewModels
{
    public class CustomerDetailViewModel : BaseViewModel
    {
        private INavigation navigation;
        public INavigation Navigation
        {
            get => navigation;
            set
            {
                navigation = value;
                RaisePropertyChangedEvent(nameof(Navigation));
            }
        }

        public ICommand LaunchMapCommand { get; }
        public ICommand VisitWebsiteCommand { get; }
        public ICommand BackNavCommand { get; }
        public CustomerRedeemedCodes Customer { get; set; }

        public CustomerDetailViewModel(CustomerRedeemedCodes customer = null)
        {
            // Passing no customer leaves both Title and Customer null.
            Title = customer?.Customer.BusinessName;
            Customer = customer;

            BackNavCommand = new Command(() => BackNav());
            // The launch runs on the UI thread, where the platform launcher must be called.
            LaunchMapCommand = new Command(() => LaunchMap());
        }

        public async void LaunchMap()
        {
            // UrlEncode turns spaces into '+' and the comma into %2C, so name, street, city, state
            // and zip travel as a single query value, e.g. "Cafe 1 Main St" becomes
            // "Cafe+1+Main+St".
            var encoded = WebUtility.UrlEncode(Customer.Customer.BusinessName + " " +
                                            Customer.Customer.BusinessAddressStreet + " " +
                                            Customer.Customer.BusinessAddressCity + ", " +
                                            Customer.Customer.BusinessAddressState + " " +
                                            Customer.Customer.BusinessAddressZip);

            Uri geoUri;

            // iOS gets an Apple Maps web link. Other platforms get a geo: URI with 0,0
            // coordinates, so the search is driven by the query text alone.
            if (Device.RuntimePlatform == Device.iOS)
            {
                geoUri = new Uri("http://maps.apple.com/?q=" + encoded);
            }
            else
            {
                geoUri = new Uri("geo:0,0?q=" + encoded);
            }

            var canOpen = await Launcher.CanOpenAsync(geoUri);

            // When nothing on the device can open the URI, the command does nothing and shows no
            // message.
            if (canOpen)
            {
                await Launcher.OpenAsync(geoUri);
            }
        }

        public void BackNav()
        {
            Navigation.PopAsync();
        }
    }
}
