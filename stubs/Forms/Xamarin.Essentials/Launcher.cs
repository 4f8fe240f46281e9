// Stand-in for Xamarin.Essentials' Launcher and Browser: "opening" a URI prints it and keeps it as the last opened.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Uri LastOpened { get; private set; }

        public static Task<bool> CanOpenAsync(Uri uri)
        {
            return Task.FromResult(uri.IsAbsoluteUri);
        }

        public static Task OpenAsync(Uri uri)
        {
            LastOpened = uri;
            Console.WriteLine("[open] " + uri.OriginalString);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            return Launcher.OpenAsync(new Uri(uri));
        }
    }
}
