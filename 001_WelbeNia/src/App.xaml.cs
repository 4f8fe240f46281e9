/*
 * Sets up the app at start-up. When the two-argument constructor runs with the mock flag off, it
 * registers data stores and settings with DependencyService, starts loading the current user and
 * then chooses the root page. SetCurrentUser is not awaited, so SetMainPage can run while the
 * current-user request is still pending. For a signed-in user, SetMainPage builds a tabbed page
 * inside a NavigationPage and passes the launch dictionary on for promotion navigation. Otherwise
 * it shows the login page.
 */
using Acr.UserDialogs;
using Humanizer;
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.Services;
using WelbeNia.Views;
using Naxam.Controls.Forms;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace WelbeNia
{
    public partial class App : Application
    {
        public static MasterDetailPage MasterDetailPage;
        /// <summary>
        /// When this is false, the constructor registers the real data stores. When it is true, the
        /// constructor registers none of them.
        /// </summary>
        public static bool UseMockDataStore = false;
        public static bool UseRealDatas;

        public Dictionary<string, string> Flags { get; set; }

        public App()
        {
            InitializeComponent();
        }

        public App(Dictionary<string, string> dict)
        {
            InitializeComponent();
            // Track must run before SetCurrentUser reads IsFirstLaunchForCurrentVersion, so that
            // the check reflects this launch.
            VersionTracking.Track();

            if (!UseMockDataStore)
            {
                DependencyService.Register<CustomerDataStore>();
                DependencyService.Register<CustomerRedeemedCodesDataStore>();
                DependencyService.Register<PromotionDataStore>();
                DependencyService.Register<MobileSettingsDataStore>();
                DependencyService.Register<BlackboardSelectionsDataStore>();
                DependencyService.Register<BlackboardDataStore>();
                DependencyService.Register<string>();
                DependencyService.Register<Settings>();
            }

            // This call is async void and returns at its first await, so the constructor goes
            // straight on to SetMainPage.
            SetCurrentUser();
            
            SetMainPage(dict);
        }

        public static async void SetCurrentUser()
        {
            if (Settings.IsAuthenticated()) {
                var adapter = new Adapter("mobile");
                var patronResponse = await adapter.Get<Patron>("currentuser");
                Settings settings = DependencyService.Get<Settings>(DependencyFetchTarget.GlobalInstance);
                // If the request gives no object, a placeholder Patron with the first name "Cast
                // Member" is stored, so CurrentUser is still set.
                settings.CurrentUser = patronResponse.ResponseObject ?? new Patron() { FirstName = "Cast Member" };

                //check version launch
                if (VersionTracking.IsFirstLaunchForCurrentVersion)
                {
                    //register for notifications
                    IDeviceRegistration dr = DependencyService.Get<IDeviceRegistration>(DependencyFetchTarget.GlobalInstance);
                    // This runs only for an authenticated user on the first launch of a version,
                    // so an update triggers registration again.
                    dr.RegisterForNotifications();
                }
            }
        }

        /// <summary>
        /// The dict parameter may be null; it is passed unchanged to promotion navigation.
        /// </summary>
        public static void SetMainPage(Dictionary<string, string> dict = null)
        {
            Color textColor = Xamarin.Forms.Color.FromHex("#ffffff");
            Color navBarColor = Xamarin.Forms.Color.FromHex("#1A4EA6");

            if (Settings.IsAuthenticated())
            {
                var tabbedPage = new NavTabbedPage()
                {
                    BarBackgroundColor = navBarColor,
                    BarTextColor = textColor
                };

                NavigationPage navPage = new NavigationPage(tabbedPage);

                Application.Current.MainPage = navPage;
                
                // The promotion intent is handled only after the new NavigationPage is the main
                // page.
                Navigator.HandlePromotionIntentNavigation(navPage, dict);
            }
            else
            {
                // The login bar uses the same two colours, swapped: a white bar with blue text.
                var navPage = new NavigationPage(new LoginPage())
                {
                    BarBackgroundColor = textColor,
                    BarTextColor = navBarColor

                };

                Application.Current.MainPage = navPage;
            }
        }

        public static void SetDetailPage(NavigationPage page)
        {
            // This only restyles the given page with the app's bar colours. It does not install
            // the page anywhere.
            Color navBarColor = Xamarin.Forms.Color.FromHex("#1A4EA6");
            Color navTextColor = Xamarin.Forms.Color.FromHex("#ffffff");
            page.BarTextColor = navTextColor;
            page.BarBackgroundColor = navBarColor;
        }
    }
}
