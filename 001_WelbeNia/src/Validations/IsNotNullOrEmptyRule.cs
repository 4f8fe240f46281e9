/*
 * Fails on null and on strings that are empty or only whitespace; any other value passes, so 0,
 * false or a blank-free string all give true.
 */
namespace WelbeNia.Validations
{
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
            {
                return false;
            }

            if (value is string text)
            {
                return !string.IsNullOrWhiteSpace(text);
            }

            return true;
        }
    }
}
