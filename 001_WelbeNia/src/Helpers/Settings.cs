/*
 * Static accessors over the settings plugin's store hold the auth token, its expiry and the device
 * token. The API host comes from an environment variable, with a local fallback.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using WelbeNia.Models;

namespace WelbeNia.Helpers
{
    /// <summary>
    /// The static members live in the app's settings store, so they outlast a launch; CurrentUser
    /// belongs to the registered instance only.
    /// </summary>
    public class Settings
    {
        private static ISettings AppSettings => CrossSettings.Current;

        /// <summary>
        /// Read on every access, so a changed environment variable takes effect on the next call.
        /// </summary>
        public static string API_HOST => Environment.GetEnvironmentVariable("WELBENIA_API_HOST") ?? "http://localhost:5000/";
        public static string API_NAMESPACE => "api/";

        public static string AuthToken
        {
            get => AppSettings.GetValueOrDefault(nameof(AuthToken), string.Empty);
            set => AppSettings.AddOrUpdateValue(nameof(AuthToken), value);
        }

        public static DateTime AuthTokenExpiration
        {
            get => AppSettings.GetValueOrDefault(nameof(AuthTokenExpiration), DateTime.MinValue);
            set => AppSettings.AddOrUpdateValue(nameof(AuthTokenExpiration), value);
        }

        public static string DeviceToken
        {
            get => AppSettings.GetValueOrDefault(nameof(DeviceToken), null);
            set => AppSettings.AddOrUpdateValue(nameof(DeviceToken), value);
        }

        public static bool IsAuthenticated()
        {
            // A stored token that never got an expiry reads DateTime.MinValue, which is never
            // later than UtcNow, so it counts as unauthenticated; an empty token fails first.
            return !string.IsNullOrEmpty(AuthToken) && AuthTokenExpiration.ToUniversalTime() > DateTime.UtcNow;
        }

        public Patron CurrentUser { get; set; }
    }
}
