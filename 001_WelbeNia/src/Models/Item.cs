/*
 * Minimal model with an id, a text and a description, used by the item stores.
 */
namespace WelbeNia.Models
{
    public class Item: IModel
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
}
