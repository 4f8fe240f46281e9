using System.Text.RegularExpressions;

namespace WelbeNia.Validations
{
    /// <summary>
    /// Accepts one "@" with a non-empty name before it and a dotted domain after it, no spaces.
    /// </summary>
    public class EmailRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (!(value is string))
            {
                return false;
            }

            return Regex.IsMatch((string)(object)value, @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");
        }
    }
}
