/*
 * Plain holder that pairs a customer's name with a customer code.
 */
namespace WelbeNia.Models
{
    public class CodeEntryConfirmationObject
    {
        public CodeEntryConfirmationObject() { }

        public string CustomerName { get; set; }

        public string CustomerCode { get; set; }
    }
}
