/*
 * Holds the page state that every derived view model shares: a title, a message text and busy,
 * empty and offline flags, which bound views observe. Each setter stores the value and then raises
 * a change notification through the inherited RaisePropertyChangedEvent. It raises it every time,
 * even when the new value equals the old one.
 */
using System.Runtime.CompilerServices;
using WelbeNia.Helpers;

namespace WelbeNia.ViewModels
{
    public abstract class BaseViewModel : ExtendedBindableObject
    {
        private string title = string.Empty;
        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChangedEvent(nameof(Title));
            }
        }

        private string message = string.Empty;
        public string Message
        {
            get => message;
            set
            {
                message = value;
                RaisePropertyChangedEvent(nameof(Message));
            }
        }

        private bool isBusy = false;
        public bool IsBusy
        {
            get => isBusy;
            set
            {
                isBusy = value;
                RaisePropertyChangedEvent(nameof(IsBusy));
            }
        }

        private bool isEmpty = false;
        public bool IsEmpty
        {
            get => isEmpty;
            set
            {
                isEmpty = value;
                RaisePropertyChangedEvent(nameof(IsEmpty));
            }
        }

        /// <summary>
        /// Set by SettingsViewModel.LoadSettings, which makes it true when the settings fetch
        /// returns null.
        /// </summary>
        private bool isOffline = false;
        public bool IsOffline
        {
            get => isOffline;
            set
            {
                isOffline = value;
                RaisePropertyChangedEvent(nameof(IsOffline));
            }
        }
    }
}
