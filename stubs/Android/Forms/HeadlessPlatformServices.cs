// Stand-in for the Forms Android platform services: what a renderer host gives Forms, without a device.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    class HeadlessPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => !HeadlessMainThread.Current.IsCurrent;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Fixed at Light, where the Android platform services read the device's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action)
        {
            HeadlessMainThread.Current.Post(_ => action(), null);
        }

        public Ticker CreateTicker()
        {
            return new HeadlessTicker();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: case NamedSize.Subtitle: return 16;
                case NamedSize.Large: case NamedSize.Header: return 22;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        /// <summary>
        /// A view measures as a line of text for its text, else as a touch target.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text;
            // Here the size is estimated, not measured by a native view as on Android: 8 per
            // character, at least 48 wide, capped by a finite width constraint, and always 40 high
            // with the height constraint ignored. "Hello" gives 48, a 20-character text gives 160,
            // and under a width constraint of 100 it gives 100.
            var width = Math.Max(48, (text?.Length ?? 0) * 8);
            return new SizeRequest(new Size(double.IsInfinity(widthConstraint) ? width : Math.Min(width, widthConstraint), 40));
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<Timer, bool> timers = new System.Collections.Concurrent.ConcurrentDictionary<Timer, bool>();

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => HeadlessMainThread.Current.Post(__ =>
            {
                if (!callback() && timers.TryRemove(timer, out var unused))
                    timer.Dispose();
            }, null));
            timers[timer] = true;
            timer.Change(interval, interval);
        }

        /// <summary>
        /// These throw NotSupportedException here, where the Android platform services compute
        /// hashes, download streams and open URIs.
        /// </summary>
        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => new HeadlessIsolatedStorage(System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication());

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }

    class HeadlessTicker : Ticker
    {
        Timer timer;
        int pending;

        /// <summary>
        /// Frames are signalled on the main thread; a frame is skipped while the last one waits.
        /// </summary>
        protected override void EnableTimer()
        {
            timer = new Timer(_ =>
            {
                // Android's ticker follows display frames, but here a thread-pool timer fires
                // every 16 ms. The flag is cleared before SendSignals runs, so a tick during the
                // signals can queue the next frame.
                if (Interlocked.Exchange(ref pending, 1) == 0)
                    HeadlessMainThread.Current.Post(__ =>
                    {
                        pending = 0;
                        SendSignals();
                    }, null);
            }, null, 0, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    /// <summary>
    /// The screen's size, which item views measure against.
    /// </summary>
    class HeadlessDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(HeadlessScreen.Width, HeadlessScreen.Height);

        public override Size ScaledScreenSize => PixelScreenSize;

        public override double ScalingFactor => 1;
    }

    /// <summary>
    /// The app's isolated store, as Android's platform services give it: UriImageSource, which an
    /// image bound to a URL creates, opens its cache there.
    /// </summary>
    class HeadlessIsolatedStorage : IIsolatedStorageFile
    {
        readonly System.IO.IsolatedStorage.IsolatedStorageFile store;

        public HeadlessIsolatedStorage(System.IO.IsolatedStorage.IsolatedStorageFile store)
        {
            this.store = store;
        }

        public Task CreateDirectoryAsync(string path)
        {
            store.CreateDirectory(path);
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(store.DirectoryExists(path));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(store.FileExists(path));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(store.GetLastWriteTime(path));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(store.OpenFile(path, mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(store.OpenFile(path, mode, access, share));
    }

    class HeadlessSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
