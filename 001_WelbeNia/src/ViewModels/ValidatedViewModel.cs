using System;
using System.Collections.Generic;
using System.Linq;
using WelbeNia.Validations;

namespace WelbeNia.ViewModels
{
    /// <summary>
    /// Derived constructors run after this base constructor, so AddValidations runs after the
    /// subclass's field initializers and before its constructor body. It relies only on field
    /// initializers.
    /// </summary>
    public abstract class ValidatedViewModel : BaseViewModel
    {
        private bool isValid;
        public List<IValidatable> Validatables = new List<IValidatable>();

        public ValidatedViewModel()
        {
            AddValidations();
        }

        public abstract void AddValidations();

        public bool Validate()
        {
            // Every rule is evaluated with no short-circuit, so each validatable can update its
            // own messages. An empty list counts as valid.
            IsValid = Validatables.Where(v => !v.Validate()).Count() == 0;

            return IsValid;
        }

        public bool IsValid
        {
            get => isValid;
            set
            {
                isValid = value;
                RaisePropertyChangedEvent(nameof(IsValid));
            }
        }
    }
}
