/*
 * Holds the display state of one entry in the blackboard selection list: its label, an optional
 * icon with its color, and flags marking it active or as the fixed My Spots or My Favorites entry.
 * Each setter raises a change notification named after its property. Creators attach
 * LoadItemsCommand, and may attach SetAsActiveCommand, through object initializers; nothing in
 * this class sets either command.
 */
using System.Windows.Input;
using WelbeNia.Models;
using Xamarin.Forms;

namespace WelbeNia.ViewModels
{
    public class BlackboardSelectionViewModel : BaseViewModel
    {
        #region Private Properties
        private BlackboardsViewModel _parent;
        private string _text;
        private bool _isActive;
        private bool _usesIcon;
        private string _icon;
        private bool _isMySpots;
        private bool _isFavorites;
        private Color _iconColor;
        #endregion
        #region Public Properties
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                RaisePropertyChangedEvent("Text");
            }
        }
        /// <summary>
        /// BlackboardsPageViewModel.SetSelectionActive clears this on every entry of the selections
        /// list, then sets it on the chosen one.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
                RaisePropertyChangedEvent("IsActive");
            }
        }
        public bool UsesIcon
        {
            get
            {
                return _usesIcon;
            }
            set
            {
                _usesIcon = value;
                RaisePropertyChangedEvent("UsesIcon");
            }
        }
        public string Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
                RaisePropertyChangedEvent("Icon");
            }
        }
        public Color IconColor
        {
            get
            {
                return _iconColor;
            }
            set
            {
                _iconColor = value;
                RaisePropertyChangedEvent("IconColor");
            }
        }
        public bool IsMySpots
        {
            get
            {
                return _isMySpots;
            }
            set
            {
                _isMySpots = value;
                RaisePropertyChangedEvent("IsMySpots");
            }
        }
        public bool IsFavorites
        {
            get
            {
                return _isFavorites;
            }
            set
            {
                _isFavorites = value;
                RaisePropertyChangedEvent("IsFavorites");
            }
        }
        #endregion

        #region Commands
        public ICommand LoadItemsCommand { get; set; }
        public ICommand SetAsActiveCommand { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// Stores only the parent; the label, icon and flags keep their default values.
        /// </summary>
        public BlackboardSelectionViewModel(BlackboardsViewModel parent)
        {
            _parent = parent;
        }
        /// <summary>
        /// Used for city entries: the label is the selection's City, and UsesIcon stays false, so
        /// no icon is shown.
        /// </summary>
        public BlackboardSelectionViewModel(BlackboardSelection selection)
        {
            Text = selection.City;
        }
        /// <summary>
        /// Used for the fixed entries; the fields are written directly, so no change notifications
        /// are raised during construction.
        /// </summary>
        public BlackboardSelectionViewModel(string text, bool usesIcon, string icon, Color iconColor)
        {
            _text = text;
            _usesIcon = usesIcon;
            _icon = icon;
            _iconColor = iconColor;
        }
        #endregion
    }
}
