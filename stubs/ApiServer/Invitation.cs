// Stand-in for the app's backend: an invitation (the app's Promotion) of one patron, with its arrival state.
using System;

namespace ApiServer
{
    public class Invitation
    {
        public string Id { get; set; }
        public string PatronId { get; set; }
        public string BusinessId { get; set; }
        public string PromotionHeader { get; set; }
        public bool IsAccepted { get; set; }
        public bool DidViewCast { get; set; }
        public bool HasArrived { get; set; }
        public bool IsDelivered { get; set; }
        public DateTime CastExpiration { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTime EarliestEndDate { get; set; }
        public string CarType { get; set; } = "";
        public string CarLocation { get; set; } = "";
        public string FoodLocation { get; set; } = "";
        public DateTime ArrivedDateTime { get; set; } = State.Never;
        public DateTime DeliveredDateTime { get; set; } = State.Never;
    }
}
