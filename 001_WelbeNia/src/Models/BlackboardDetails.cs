/*
 * Bindable model of one business's blackboard: contact details, header and body text, counts and
 * flags. The address and image URL are computed on each read rather than stored.
 */
using WelbeNia.Helpers;
using Plugin.Settings;
using System;
using Xamarin.Forms;

namespace WelbeNia.Models
{
    public class BlackboardDetails : ExtendedBindableObject, IModel
    {
        public string Id { get; set; }
        public bool IsPatron { get; set; }
        public bool IsFavorite { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressZip { get; set; }
        public string BusinessAddress
        {
            get
            {
                // Street, city and state must all be non-empty, or the result is null; the zip is
                // optional. Trim drops the trailing space when the zip is empty. For example, "1
                // Main St", "Springfield", "IL" and no zip give "1 Main St", a newline, then
                // "Springfield, IL".
                if(!string.IsNullOrEmpty(BusinessAddressStreet) && !string.IsNullOrEmpty(BusinessAddressCity) && !string.IsNullOrEmpty(BusinessAddressState))
                {
                    return BusinessAddressStreet + System.Environment.NewLine + (BusinessAddressCity + ", " + BusinessAddressState + " " + BusinessAddressZip).Trim();
                }
                return null;
            }
        }
        public string PhoneNumber { get; set; }
        public string BlackboardHeader { get; set; }
        public string BlackboardBody { get; set; }
        public DateTime LastUpdated { get; set; }
        public int Codes { get; set; }
        public int Invitations { get; set; }
        public string ImageUrl
        {
            // Built from the app's BlobStorageUrl resource and the Id. With the default empty Id
            // the path becomes "customers//default.jpg".
            get { return $"{Application.Current.Resources["BlobStorageUrl"]}/customers/{Id}/default.jpg"; }
        }
        public bool IsBlackboardActive { get; set; }

        
        /// <summary>
        /// Address parts are left null here, so BusinessAddress returns null until they are set.
        /// LastUpdated starts at DateTime.MinValue rather than a real time.
        /// </summary>
        public BlackboardDetails()
        {
            Id              = string.Empty;
            BusinessName    = string.Empty;
            PhoneNumber     = string.Empty;
            BlackboardHeader= string.Empty;
            BlackboardBody  = string.Empty;
            LastUpdated     = DateTime.MinValue;
        }
    }
}
