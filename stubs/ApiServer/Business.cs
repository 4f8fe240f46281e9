// Stand-in for the app's backend: a business (the app's Customer) with its blackboard.
using System;

namespace ApiServer
{
    public class Business
    {
        public string Id { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressZip { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string ContactName { get; set; }
        public string InvitationCodePrefix { get; set; }
        public string BlackboardHeader { get; set; } = "";
        public string BlackboardBody { get; set; } = "";
        public bool IsBlackboardActive { get; set; }
        public DateTime LastUpdated { get; set; } = State.Never;
    }
}
