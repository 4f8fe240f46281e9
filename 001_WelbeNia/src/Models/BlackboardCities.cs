/*
 * Groups blackboard entries under one city. The constructor starts every instance with empty
 * strings and an empty observable collection, so no reader meets null before the values are
 * assigned.
 */
using WelbeNia.Helpers;
using Plugin.Settings;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace WelbeNia.Models
{
    public class BlackboardCities : ExtendedBindableObject, IModel
    {
        public string Id { get; set; }
        public string City { get; set; }
        public ObservableCollection<BlackboardDetails> Blackboards { get; set; }

        public BlackboardCities()
        {
            Blackboards = new ObservableCollection<BlackboardDetails>();
            Id = string.Empty;
            City = string.Empty;
        }
    }
}
