/*
 * Three small models: notification preferences, a named on/off setting and a patron's name. The
 * first two keep backing fields and route every setter through the inherited SetProperty. Patron
 * is a plain holder with no base class.
 */
using WelbeNia.Helpers;
using Newtonsoft.Json.Serialization;

namespace WelbeNia.Models
{
    public class MobileSettings : ExtendedBindableObject, IModel
    {
        private bool receiveEmails;

        private bool receiveNotifications;

        public string Id { get; set; }
        public bool ReceiveEmails
        {
            get { return receiveEmails; }
            set { SetProperty(ref receiveEmails, value); }
        }
        public bool ReceiveNotifications
        {
            get { return receiveNotifications; }
            set { SetProperty(ref receiveNotifications, value); }
        }
    }
    
    public class Setting : ExtendedBindableObject
    {
        private string name;

        private bool enabled;

        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }
        public bool Enabled
        {
            get { return enabled; }
            set { SetProperty(ref enabled, value); }
        }

        /// <summary>
        /// Assigns through the properties rather than the fields, so construction also passes
        /// through SetProperty.
        /// </summary>
        public Setting(string name, bool enabled)
        {
            Name = name;
            Enabled = enabled;
        }
    }

    public class Patron
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
