/*
 * Pairs a bindable value with a list of rules. Setting Value runs no rules, so the owner must call
 * Validate. Validate then writes both Errors and IsValid through SetProperty, so bound views see
 * the result.
 */
using System.Collections.Generic;
using System.Linq;
using WelbeNia.Helpers;

namespace WelbeNia.Validations
{
    /// <summary>
    /// A bindable value with its rules. Validate runs every rule, so Errors holds the message of
    /// each failed one.
    /// </summary>
    public class ValidatableObject<T> : ExtendedBindableObject, IValidatable
    {
        private T value;
        private List<string> errors = new List<string>();
        private bool isValid = true;

        public List<IValidationRule<T>> Validations { get; } = new List<IValidationRule<T>>();

        public T Value
        {
            get => value;
            set => SetProperty(ref this.value, value);
        }

        public List<string> Errors
        {
            get => errors;
            set => SetProperty(ref errors, value);
        }

        public bool IsValid
        {
            get => isValid;
            set => SetProperty(ref isValid, value);
        }

        public bool Validate()
        {
            // This builds a new list each time, and lists compare by reference, so Errors notifies
            // even when the messages match the previous run.
            Errors = Validations.Where(v => !v.Check(Value)).Select(v => v.ValidationMessage).ToList();
            IsValid = Errors.Count == 0;

            return IsValid;
        }
    }
}
