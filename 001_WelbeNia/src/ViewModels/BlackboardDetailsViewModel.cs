/*
 * Wraps one BlackboardDetails record for binding, and nearly every property reads straight from
 * that record. IsFavorite is the exception: it is copied once at construction and then kept here,
 * so toggling it changes this view model and sends a request, but leaves the record untouched. The
 * constructor wires two commands. One flips the favorite flag and posts the change. The other
 * builds a maps search from the business address and hands it to the platform launcher.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using WelbeNia.Models;
using WelbeNia.Services;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Net;

namespace WelbeNia.ViewModels
{
    public class BlackboardDetailsViewModel : BaseViewModel
    {
        #region Public Properties
        public string Id
        {
            get
            {
                return _blackboardDetails.Id;
            }
        }
        public bool IsPatron
        {
            get
            {
                return _blackboardDetails.IsPatron;
            }
        }
        /// <summary>
        /// Backed by its own field rather than the record, so ToggleFavorite can change it and
        /// raise a change notification.
        /// </summary>
        public bool IsFavorite
        {
            get
            {
                return _isFavorite;
            }
            set
            {
                _isFavorite = value;
                RaisePropertyChangedEvent("IsFavorite");
            }
        }
        public bool IsBlackboardActive
        {
            get
            {
                return _blackboardDetails.IsBlackboardActive;
            }
        }
        public string BusinessName
        {
            get
            {
                return _blackboardDetails.BusinessName;
            }
        }
        public string BusinessAddressStreet
        {
            get
            {
                return _blackboardDetails.BusinessAddressStreet;
            }
        }
        public string BusinessAddressCity
        {
            get
            {
                return _blackboardDetails.BusinessAddressCity;
            }
        }
        public string BusinessAddressState
        {
            get
            {
                return _blackboardDetails.BusinessAddressState;
            }
        }
        public string BusinessAddressZip
        {
            get
            {
                return _blackboardDetails.BusinessAddressZip;
            }
        }
        public string BusinessAddress
        {
            get
            {
                return _blackboardDetails.BusinessAddress;
            }
        }
        public string PhoneNumber
        {
            get
            {
                return _blackboardDetails.PhoneNumber;
            }
        }
        public string BlackboardHeader
        {
            get
            {
                return _blackboardDetails.BlackboardHeader;
            }
        }
        public string BlackboardBody
        {
            get
            {
                return _blackboardDetails.BlackboardBody;
            }
        }
        public DateTime LastUpdated
        {
            get
            {
                return _blackboardDetails.LastUpdated;
            }
        }
        public int Codes
        {
            get
            {
                return _blackboardDetails.Codes;
            }
        }
        public int Invitations
        {
            get
            {
                return _blackboardDetails.Invitations;
            }
        }
        public string ImageUrl
        {
            get
            {
                return _blackboardDetails.ImageUrl;
            }
        }
        public ICommand LaunchMapCommand { get; }

        INavigation navigation;
        public INavigation Navigation { get { return navigation; }
            set { navigation = value; RaisePropertyChangedEvent("Navigation"); }
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Set once by the constructor and never replaced; every pass-through property above reads
        /// from it.
        /// </summary>
        BlackboardDetails _blackboardDetails;
        bool _isFavorite;
        #endregion

        #region Public Methods
        public async void LaunchMap()
        {
            // Joins name, street, city, state and zip with spaces and one comma, then URL-encodes
            // the text. For example, Cafe, 1 Main St, Town, TX and 75001 become Cafe 1 Main St
            // Town, TX 75001, encoded as Cafe+1+Main+St+Town%2C+TX+75001.
            var query = WebUtility.UrlEncode(BusinessName + " " + BusinessAddressStreet + " " + BusinessAddressCity + ", " + BusinessAddressState + " " + BusinessAddressZip);
            // iOS gets an Apple Maps web URL; every other platform gets a geo: URI that pairs 0,0
            // with the same q search text.
            var geoUri = Device.RuntimePlatform == Device.iOS
                    ? new Uri("http://maps.apple.com/?q=" + query)
                    : new Uri("geo:0,0?q=" + query);
            // If no app can handle the URI, the method returns without opening anything or
            // reporting it.
            var canOpen = await Launcher.CanOpenAsync(geoUri);
            if (canOpen)
            {   
                await Launcher.OpenAsync(geoUri);
            }
        }
        #endregion

        #region Public Properties
        public ICommand ToggleFavoriteCommand { get; set; }
        #endregion

        #region Public Methods
        public async Task ToggleFavorite()
        {
            // The flag flips and notifies the view before the request is sent, and the post's
            // returned result is never read.
            IsFavorite = !IsFavorite;
            var service = new Adapter("mobile"); 
            // The body is an empty object, so the request carries no flag value; only the Id in
            // the path identifies the blackboard.
            await service.Post<AcceptPromotionResult>($"togglepatronfavorite/{Id}", new { });
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The record must be non-null, because IsFavorite is read from it straight away.
        /// </summary>
        public BlackboardDetailsViewModel(BlackboardDetails details)
        {
            _blackboardDetails = details;
            _isFavorite = details.IsFavorite;
            ToggleFavoriteCommand = new Xamarin.Forms.Command(async () => await ToggleFavorite());
            // LaunchMap runs on the main thread, where the platform launcher must be called.
            LaunchMapCommand = new Command(() => LaunchMap());
        }
        #endregion
    }
}
