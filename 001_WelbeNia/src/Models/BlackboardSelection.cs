/*
 * Bindable record that names a city by its id and name.
 */
namespace WelbeNia.Models
{
    public class BlackboardSelection : WelbeNia.Helpers.ExtendedBindableObject, IModel
    {
        public string Id { get; set; }
        public string City { get; set; }
        
    }
}
