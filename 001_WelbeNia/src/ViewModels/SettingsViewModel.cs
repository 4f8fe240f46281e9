/*
 * Loads the user's two notification preferences through the IDataStore<MobileSettings> service,
 * shows them as a two-item Setting list, writes changes back and handles logout. The constructor
 * executes LoadSettingCommand at once, so loading starts on a background task as soon as the view
 * model exists. UpdateSetting relies on that list already being in place.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.Services;
using Xamarin.Forms;

namespace WelbeNia.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        public IDataStore<MobileSettings> DataStore => DependencyService.Get<IDataStore<MobileSettings>>();

        public ICommand LoadSettingCommand { get; }
        public ICommand UpdateSettingCommand { get; }

        public List<Setting> Preferences
        {
            get => preferences;
            set
            {
                preferences = value;
                RaisePropertyChangedEvent(nameof(Preferences));
            }
        }

        private List<Setting> preferences;

        public SettingsViewModel()
        {
            LoadSettingCommand = new Command<object>((e) =>
            {
                // LoadSettings is async void, so the Task.Run task ends at its first await, and
                // the rest of LoadSettings runs without anyone awaiting it.
                Task.Run(() => LoadSettings());
            });

            UpdateSettingCommand = new Command<Setting>((setting) =>
            {
                Task.Run(()=> UpdateSetting(setting));
            });

            LoadSettingCommand.Execute(null);
        }

        public async void LoadSettings()
        {
            IsBusy = true;

            var settings = await DataStore.GetItemAsync(string.Empty);

            if (settings != null)
            {
                // Order matters: UpdateSetting reads index 0 as mobile notifications and index 1
                // as email notifications.
                Preferences = new List<Setting>
                {
                    new Setting("Mobile Notifications", settings.ReceiveNotifications),
                    new Setting("Email Notifications", settings.ReceiveEmails)
                };
            }
            
            IsBusy = false;

            // A null result marks the view offline and leaves any earlier Preferences list in
            // place.
            IsOffline = settings == null;
        }

        public void UpdateSetting(Setting setting)
        {
            // setting.Name must match one of the two entries exactly, or Find returns null.
            var preference = Preferences.Find((s) => s.Name == setting.Name);
            preference.Enabled = setting.Enabled;

            // The whole set is sent each time, built from both list entries after the change
            // above.
            var newPreferenceSet = new MobileSettings()
            {
                Id = string.Empty,
                ReceiveNotifications = Preferences[0].Enabled,
                ReceiveEmails = Preferences[1].Enabled
            };

            // The returned task is not awaited, so UpdateSetting returns before the store
            // finishes.
            DataStore.AddItemAsync(newPreferenceSet);
        }

        /// <summary>
        /// Reverses what Login stores. It clears the device token, blanks the auth token, sets its
        /// expiration to DateTime.MinValue and then rebuilds the main page.
        /// </summary>
        public void LogOut()
        {
            var deviceRegistration = DependencyService.Get<IDeviceRegistration>();
            deviceRegistration.ClearDeviceToken();

            WelbeNia.Helpers.Settings.AuthToken = string.Empty;
            WelbeNia.Helpers.Settings.AuthTokenExpiration = DateTime.MinValue;

            App.SetMainPage(null);
        }
    }
}
