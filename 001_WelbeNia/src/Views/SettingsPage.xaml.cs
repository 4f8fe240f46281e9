using WelbeNia.Models;
using WelbeNia.ViewModels;

using Xamarin.Forms;

namespace WelbeNia.Views
{
    public partial class SettingsPage : ContentPage
    {
        private SettingsViewModel ViewModel;

        public SettingsPage()
        {
            InitializeComponent();
            BindingContext = ViewModel = new SettingsViewModel();
        }

        /// <summary>
        /// The switch shows the setting one way; only a toggle that differs from it is saved, so
        /// loading the preferences saves nothing.
        /// </summary>
        void Setting_Toggled(object sender, ToggledEventArgs e)
        {
            var setting = (Setting)((Switch)sender).BindingContext;

            if (setting != null && setting.Enabled != e.Value)
            {
                ViewModel.UpdateSettingCommand.Execute(new Setting(setting.Name, e.Value));
            }
        }

        void LogOut_Clicked(object sender, System.EventArgs e)
        {
            ViewModel.LogOut();
        }
    }
}
