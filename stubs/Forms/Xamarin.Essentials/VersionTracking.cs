// Stand-in for Xamarin.Essentials' VersionTracking: the versions launched are recorded in the app's settings store.
using System.Linq;
using Plugin.Settings;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        const string VersionsKey = "VersionTracking.Versions";
        static bool tracked;

        public static bool IsFirstLaunchForCurrentVersion { get; private set; }

        public static void Track()
        {
            if (tracked)
                return;
            tracked = true;

            var app = Xamarin.Forms.Application.Current;
            // Here the version is the app class's assembly version, while Xamarin.Essentials reads
            // the platform's app version string.
            var version = (app?.GetType() ?? typeof(VersionTracking)).Assembly.GetName().Version.ToString();
            var versions = CrossSettings.Current.GetValueOrDefault(VersionsKey, string.Empty).Split('|');

            IsFirstLaunchForCurrentVersion = !versions.Contains(version);
            if (IsFirstLaunchForCurrentVersion)
                CrossSettings.Current.AddOrUpdateValue(VersionsKey, string.Join("|", versions.Append(version)).Trim('|'));
        }
    }
}
