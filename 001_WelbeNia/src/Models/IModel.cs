/*
 * Requires a settable string Id on each implementing model.
 */
namespace WelbeNia.Models
{
    public interface IModel
    {
        string Id { get; set; }
    }
}
