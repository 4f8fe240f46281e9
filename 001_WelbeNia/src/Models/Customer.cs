/*
 * Bindable model of a business customer: name, address parts, contact, invitation code prefix,
 * deactivation flag and super-fan text. The full address is assembled on read.
 */
using WelbeNia.Helpers;
using Plugin.Settings;
using System;

namespace WelbeNia.Models
{
    public class Customer : ExtendedBindableObject, IModel
    {
        public string Id { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressZip { get; set; }
        public string ContactName { get; set; }
        public string InvitationCodePrefix { get; set; }
        public bool IsDeactivated { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string BusinessAddress
        {
            get
            {
                // Street, city and state must all be non-empty, or null is returned. A null or
                // empty zip leaves "Springfield, IL " with a trailing space, which Trim removes,
                // giving "Springfield, IL".
                if(!string.IsNullOrEmpty(BusinessAddressStreet) && !string.IsNullOrEmpty(BusinessAddressCity) && !string.IsNullOrEmpty(BusinessAddressState))
                {
                    return BusinessAddressStreet + System.Environment.NewLine + (BusinessAddressCity + ", " + BusinessAddressState + " " + BusinessAddressZip).Trim();
                }
                return null;
            }
        }
        public bool IsSuperFanActivated { get; set; }
        public string SuperFanHeader { get; set; }
        public string SuperFanBody { get; set; }
    }
}
