/*
 * Sets up the test host. Backend starts the server replacement in-process on a loopback port,
 * points the app at it through an environment variable, resets the stored sign-in and exposes the
 * server's shared state. Screen acts for the person at the device: it finds views by walking the
 * logical tree and polls until conditions hold. Tests run one at a time because they share the
 * app's static settings, the current application and the process environment. Awaiting
 * Backend.StartAsync resumes on the app's main thread, so later test steps are ordered with the
 * app's own work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using WelbeNia.Droid;
using WelbeNia.Helpers;
using WelbeNia.Models;
using WelbeNia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelbeNia.Tests
{
    /// <summary>
    /// The backend replacement on a free loopback port, with the app pointed at it and signed out.
    /// </summary>
    public sealed class Backend : IAsyncDisposable
    {
        public const string Email = "anna.baker@example.com";
        public const string Password = "Welbe#2024";

        /// <summary>
        /// The app's settings file goes to a folder of this run, and Forms runs on the host
        /// stand-in, before any test touches either.
        /// </summary>
        [ModuleInitializer]
        internal static void Prepare()
        {
            // CreateTempSubdirectory makes a new, uniquely named folder, so settings left by
            // earlier runs are not picked up.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("welbenia").FullName);
            Forms.Init(Android.App.Application.Context, null);
        }

        /// <summary>
        /// Set once in StartServerAsync; DisposeAsync stops and releases it.
        /// </summary>
        WebApplication app;

        /// <summary>
        /// The instance from the server's service container; tests read and change its records
        /// directly to arrange cases and check results.
        /// </summary>
        public ApiServer.State State { get; private set; }

        /// <summary>
        /// The caller goes on on the app's main thread, as the person at the screen acts in turn
        /// with the app's own work.
        /// </summary>
        public static OnMainThread<Backend> StartAsync() => new OnMainThread<Backend>(StartServerAsync());

        /// <summary>
        /// Port 0 lets the system pick a free port. The real address is only known after
        /// StartAsync, so Urls is read afterwards, and the trailing slash lets relative paths such
        /// as token be appended. Clearing the token, its expiration and the device token leaves
        /// each test signed out, whatever the previous test stored.
        /// </summary>
        static async Task<Backend> StartServerAsync()
        {
            var backend = new Backend { app = ApiServer.Server.Create(new[] { "--urls", "http://127.0.0.1:0" }) };
            await backend.app.StartAsync();
            backend.State = backend.app.Services.GetRequiredService<ApiServer.State>();
            Environment.SetEnvironmentVariable("WELBENIA_API_HOST", backend.app.Urls.First() + "/");
            Settings.AuthToken = string.Empty;
            Settings.AuthTokenExpiration = DateTime.MinValue;
            Settings.DeviceToken = null;
            return backend;
        }

        /// <summary>
        /// Signs in as the login page does: the token the server issues goes into the settings.
        /// </summary>
        public async Task SignInAsync(string email = Email, string password = Password)
        {
            // The token is requested from the server just started, so SignInAsync must follow
            // StartAsync.
            var token = (await new Adapter("mobile").Post<AuthToken>("token", new { username = email, password })).ResponseObject;
            Settings.AuthToken = token.Token;
            Settings.AuthTokenExpiration = token.Expiration;
        }

        /// <summary>
        /// Stopping first closes the listener; tests that dispose mid-way rely on the app's next
        /// request finding nothing on that port.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            await app.StopAsync();
            await app.DisposeAsync();
        }
    }

    /// <summary>
    /// An awaitable over a task whose continuation runs on the headless main thread rather than
    /// wherever the task finished.
    /// </summary>
    public readonly struct OnMainThread<T>
    {
        readonly Task<T> task;

        public OnMainThread(Task<T> task)
        {
            this.task = task;
        }

        public Awaiter GetAwaiter() => new Awaiter(task);

        public readonly struct Awaiter : INotifyCompletion
        {
            readonly Task<T> task;

            public Awaiter(Task<T> task)
            {
                this.task = task;
            }

            /// <summary>
            /// Always false, so await never continues inline and always goes through OnCompleted,
            /// even for a task that has already finished.
            /// </summary>
            public bool IsCompleted => false;

            /// <summary>
            /// The continuation is posted whether the task succeeded or failed, and GetResult then
            /// surfaces the outcome. The main thread is looked up when the task ends, not when it
            /// is awaited.
            /// </summary>
            public void OnCompleted(Action continuation) => task.ContinueWith(_ => HeadlessMainThread.Current.Post(__ => continuation(), null));

            /// <summary>
            /// GetAwaiter().GetResult() rethrows the task's own exception rather than wrapping it
            /// in an AggregateException.
            /// </summary>
            public T GetResult() => task.GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// What the person at the screen does: start the app, read, type, tap, answer alerts.
    /// </summary>
    public static class Screen
    {
        public static Page Current => HeadlessScreen.CurrentPage;

        /// <summary>
        /// The optional id travels as the PromotionId extra of the start intent; without it the
        /// intent carries no extras.
        /// </summary>
        public static void Launch(string promotionId = null)
        {
            var intent = new Intent(Android.App.Application.Context, typeof(MainActivity));
            if (promotionId != null)
            {
                var extras = new Bundle();
                extras.PutString("PromotionId", promotionId);
                intent.PutExtras(extras);
            }
            Android.App.Application.Context.StartActivity(intent);
        }

        /// <summary>
        /// Polls every 20 ms until the probe gives a non-default value or the deadline passes, then
        /// returns that last value. Exceptions from the probe count as "not yet" until the
        /// deadline, after which they escape. For bool the default is false, so Until(() =&gt; x,
        /// 500) for something that never happens returns false after about 500 ms. Tests use this
        /// to show that a condition stays false.
        /// </summary>
        public static async Task<T> Until<T>(Func<T> probe, int milliseconds = 10000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (true)
            {
                T value = default;
                try
                {
                    value = probe();
                }
                catch (Exception) when (DateTime.UtcNow < deadline)
                {
                }
                if (!EqualityComparer<T>.Default.Equals(value, default) || DateTime.UtcNow >= deadline)
                    return value;
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// Waits for the current page to be of type T and returns it.
        /// </summary>
        public static Task<T> PageAsync<T>() where T : Page => Until(() => Current as T);

        /// <summary>
        /// Walks the logical children depth-first, yielding matches but never entering a child
        /// page, so a search stays within one page. The root itself is never yielded.
        /// </summary>
        public static IEnumerable<T> All<T>(Element root) where T : Element
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                if (child is T match)
                    yield return match;
                if (!(child is Page))
                    foreach (var inner in All<T>(child))
                        yield return inner;
            }
        }

        /// <summary>
        /// Only each label's own IsVisible counts, not its ancestors'. Texts are newline-joined, so
        /// callers match with Contains or against the whole joined string.
        /// </summary>
        public static string Texts(Element root) => string.Join("\n", All<Label>(root).Where(l => l.IsVisible).Select(l => l.Text));

        /// <summary>
        /// Single throws when no entry, or more than one, has the placeholder.
        /// </summary>
        public static Entry Entry(Element root, string placeholder) => All<Entry>(root).Single(e => e.Placeholder == placeholder);

        /// <summary>
        /// Raises the click through the controller interface as a tap would; the caption must match
        /// exactly one button.
        /// </summary>
        public static void Press(Element root, string text) => ((IButtonController)All<Button>(root).Single(b => b.Text == text)).SendClicked();

        public static void Tap(View view)
        {
            // Fires each tap recognizer on the view; a view with none is left unchanged.
            foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                recognizer.SendTapped(view);
        }

        /// <summary>
        /// Takes the first label with that exact text in tree order.
        /// </summary>
        public static void TapText(Element root, string text) => Tap(All<Label>(root).First(l => l.Text == text));

        /// <summary>
        /// The next alert any page raises; the test answers it with SetResult.
        /// </summary>
        public static Task<AlertArguments> NextAlert()
        {
            // A fresh object as subscriber key lets this one subscription be removed without
            // touching any other.
            var subscriber = new object();
            var next = new TaskCompletionSource<AlertArguments>();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, alert) =>
            {
                // Unsubscribing on the first alert makes each call catch one alert only. A second
                // alert needs a new call, made before the action that raises it.
                MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
                next.TrySetResult(alert);
            });
            return next.Task;
        }
    }
}
