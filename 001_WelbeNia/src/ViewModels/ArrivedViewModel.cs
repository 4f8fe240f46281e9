/*
 * Drives the arrival screen. Each setter raises its change on every assignment, even an unchanged
 * value. The three flags also re-raise the computed ArrivedMode and DeliveredMode. Arrive posts
 * the car details to the patronarrived endpoint for this PromotionId. The reply is typed as this
 * same class, and its arrival fields are copied onto this instance. Copying them leaves review
 * mode, so the live states show.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using WelbeNia.Services;
using Xamarin.Forms;

namespace WelbeNia.ViewModels
{
    /// <summary>
    /// The arrival of the patron at an invitation. Review mode shows an arrival already recorded;
    /// the arrived and delivered states show only outside it. Also the body of "arriveddata".
    /// </summary>
    public class ArrivedViewModel : BaseViewModel
    {
        private string carType;
        private string carLocation;
        private string foodLocation;
        private string codeString;
        private bool hasArrived;
        private bool isDelivered;
        private bool reviewMode;
        private DateTime arrivedDateTime;
        private DateTime deliveredDateTime;

        public string PromotionId { get; }
        public INavigation Navigation { get; set; }
        public ICommand ArriveCommand { get; }

        public string CarType
        {
            get => carType;
            set
            {
                carType = value;
                RaisePropertyChangedEvent(nameof(CarType));
            }
        }

        public string CarLocation
        {
            get => carLocation;
            set
            {
                carLocation = value;
                RaisePropertyChangedEvent(nameof(CarLocation));
            }
        }

        public string FoodLocation
        {
            get => foodLocation;
            set
            {
                foodLocation = value;
                RaisePropertyChangedEvent(nameof(FoodLocation));
            }
        }

        public string CodeString
        {
            get => codeString;
            set
            {
                codeString = value;
                RaisePropertyChangedEvent(nameof(CodeString));
            }
        }

        public DateTime ArrivedDateTime
        {
            get => arrivedDateTime;
            set
            {
                arrivedDateTime = value;
                RaisePropertyChangedEvent(nameof(ArrivedDateTime));
            }
        }

        public DateTime DeliveredDateTime
        {
            get => deliveredDateTime;
            set
            {
                deliveredDateTime = value;
                RaisePropertyChangedEvent(nameof(DeliveredDateTime));
            }
        }

        public bool HasArrived
        {
            get => hasArrived;
            set
            {
                hasArrived = value;
                RaisePropertyChangedEvent(nameof(HasArrived));
                // ArrivedMode and DeliveredMode are computed from this flag and hold no state, so
                // they need their own notifications.
                RaiseModesChanged();
            }
        }

        public bool IsDelivered
        {
            get => isDelivered;
            set
            {
                isDelivered = value;
                RaisePropertyChangedEvent(nameof(IsDelivered));
                RaiseModesChanged();
            }
        }

        public bool ReviewMode
        {
            get => reviewMode;
            set
            {
                reviewMode = value;
                RaisePropertyChangedEvent(nameof(ReviewMode));
                RaiseModesChanged();
            }
        }

        /// <summary>
        /// Example: arrived, not delivered, not reviewing gives true; once IsDelivered turns true
        /// this goes false and DeliveredMode takes over.
        /// </summary>
        public bool ArrivedMode => HasArrived && !IsDelivered && !ReviewMode;

        /// <summary>
        /// Delivery shows whatever HasArrived says, as long as review mode is off.
        /// </summary>
        public bool DeliveredMode => IsDelivered && !ReviewMode;

        public ArrivedViewModel(string promotionId)
        {
            PromotionId = promotionId;
            // The command ignores its parameter and always runs Arrive for the PromotionId given
            // here.
            ArriveCommand = new Command(async () => await Arrive());
        }

        public async Task Arrive()
        {
            IsBusy = true;

            var adapter = new Adapter("mobile");
            // Only CarType and CarLocation are sent; the other properties stay on the client.
            var response = await adapter.Post<ArrivedViewModel>("patronarrived/" + PromotionId, new { CarType, CarLocation });

            // On a failed status or an empty reply nothing is copied, and the screen keeps its
            // current flags and review mode.
            if (response.IsSuccessStatusCode && response.ResponseObject != null)
            {
                FoodLocation = response.ResponseObject.FoodLocation;
                CodeString = response.ResponseObject.CodeString;
                ArrivedDateTime = response.ResponseObject.ArrivedDateTime;
                // Each of these three setters re-raises the modes, so after ReviewMode is cleared
                // the last notification reflects all three new values.
                IsDelivered = response.ResponseObject.IsDelivered;
                HasArrived = response.ResponseObject.HasArrived;
                ReviewMode = false;
            }

            IsBusy = false;
        }

        /// <summary>
        /// Shared by the three flag setters, since ArrivedMode reads all three and DeliveredMode
        /// reads two of them.
        /// </summary>
        private void RaiseModesChanged()
        {
            RaisePropertyChangedEvent(nameof(ArrivedMode));
            RaisePropertyChangedEvent(nameof(DeliveredMode));
        }
    }
}
