/*
 * Accepts a value only when it is a string of at least six characters that has a lowercase letter,
 * an uppercase letter, a numeric character and a character that is neither letter nor digit; any
 * other value fails.
 */
using System;
using System.Linq;

namespace WelbeNia.Validations
{
    public class PasswordIsValidLength<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
            {
                return false;
            }

            // Values that are not strings fail instead of throwing.
            if (!(value is string text))
            {
                return false;
            }

            if (!text.Any(char.IsLower))
            {
                return false;
            }

            if (!text.Any(char.IsUpper))
            {
                return false;
            }

            // Counts UTF-16 chars, so "Ab1!x" has five and fails.
            if (text.Count() < 6)
            {
                return false;
            }

            // Any non-alphanumeric character counts here, including a space.
            if (text.Count(c => !char.IsLetterOrDigit(c)) <= 0)
            {
                return false;
            }

            if (!text.Any(char.IsNumber))
            {
                return false;
            }

            return true;
        }
    }
}
