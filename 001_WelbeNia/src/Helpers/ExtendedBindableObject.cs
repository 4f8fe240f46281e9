/*
 * Base for bindable models. SetProperty stores a value and raises a change notification only when
 * the default equality comparer sees a difference, and returns whether it did.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace WelbeNia.Helpers
{
    public class ExtendedBindableObject : BindableObject
    {
        public void RaisePropertyChangedEvent(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
