using System;
using WelbeNia.Helpers;

namespace WelbeNia.Models
{
    /// <summary>
    /// An invitation of the patron. IsArrivable and StateString are read from the fields each
    /// time; their Update methods tell the bound views to read them again.
    /// </summary>
    public class Promotion : ExtendedBindableObject, IModel
    {
        private bool active;
        private bool isAccepted;
        private bool didViewCast;
        private bool hasArrived;

        public string Id { get; set; }
        public string PromotionHeader { get; set; }
        public DateTime CastExpiration { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTime EarliestEndDate { get; set; }
        public Customer Customer { get; set; }

        public bool Active
        {
            get => active;
            set => SetProperty(ref active, value);
        }

        public bool IsAccepted
        {
            get => isAccepted;
            set => SetProperty(ref isAccepted, value);
        }

        public bool DidViewCast
        {
            get => didViewCast;
            set => SetProperty(ref didViewCast, value);
        }

        public bool HasArrived
        {
            get => hasArrived;
            set => SetProperty(ref hasArrived, value);
        }

        /// <summary>
        /// An accepted invitation can be arrived at while it runs and until the patron checks in.
        /// </summary>
        public bool IsArrivable => IsAccepted && !HasArrived && Start.ToUniversalTime() <= DateTime.UtcNow && End.ToUniversalTime() > DateTime.UtcNow;

        public string StateString
        {
            get
            {
                if (HasArrived)
                    return "Checked In";
                if (IsAccepted)
                    return End.ToUniversalTime() > DateTime.UtcNow ? "Accepted" : "Ended";
                return CastExpiration.ToUniversalTime() > DateTime.UtcNow ? "Open" : "Expired";
            }
        }

        public void UpdateIsArrivable()
        {
            RaisePropertyChangedEvent(nameof(IsArrivable));
        }

        public void UpdateStateString()
        {
            RaisePropertyChangedEvent(nameof(StateString));
        }
    }
}
