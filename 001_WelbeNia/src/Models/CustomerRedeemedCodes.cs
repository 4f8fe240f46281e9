/*
 * Model with an Id, as IModel requires, and a Customer.
 */
namespace WelbeNia.Models
{
    public class CustomerRedeemedCodes : IModel
    {
        public string Id { get; set; }
        public Customer Customer { get; set; }
    }
}
