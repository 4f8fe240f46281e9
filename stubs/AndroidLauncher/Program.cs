// Stand-in for Android's part: starts the app's launcher activity, hands its push service a token and a message, taps the notification, prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

static class Program
{
    static readonly Assembly app = Assembly.Load("WelbeNia.Droid");

    static int Main(string[] args)
    {
        MessagingCenter.Subscribe<Page, AlertArguments>(new object(), Page.AlertSignalName,
            (page, alert) => Console.WriteLine($"[alert] {alert.Title}: {alert.Message} ({alert.Accept} / {alert.Cancel})"));

        // Android finds the launcher activity by its manifest intent filter; here it is the one
        // type whose ActivityAttribute has MainLauncher set, and Single throws if there is none or
        // more than one.
        var launcher = new Intent(Android.App.Application.Context, app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        if (args.Length == 4 && args[0] == "push")
        {
            // The app has run before a push reaches it, so its notification channel exists.
            Android.App.Application.Context.StartActivity(launcher);
            // The system builds the service on a device; here Activator needs a public
            // parameterless constructor, and Single needs exactly one service type.
            var service = (FirebaseMessagingService)Activator.CreateInstance(app.GetTypes().Single(t => typeof(FirebaseMessagingService).IsAssignableFrom(t)));
            service.OnNewToken(Guid.NewGuid().ToString("N"));
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "PromotionId", args[1] } }, new RemoteMessage.Notification(args[2], args[3])));

            var posted = NotificationManager.FromContext(service).GetActiveNotifications();
            if (posted.Length == 0)
            {
                Console.WriteLine("(no notification)");
                return 1;
            }
            var notification = posted.Last().Notification;
            Console.WriteLine($"[notification on {notification.ChannelId}] {notification.Extras.GetString(Notification.ExtraTitle)}: {notification.Extras.GetString(Notification.ExtraText)}");
            notification.ContentIntent.Send();
        }
        else if (args.Length == 3 && args[0] == "signin")
        {
            // The person at the screen types into the login page and taps its button.
            Android.App.Application.Context.StartActivity(launcher);
            HeadlessMainThread.Current.Send(_ =>
            {
                var entries = Descendants(HeadlessScreen.CurrentPage).OfType<Entry>().ToList();
                entries.Single(e => e.Placeholder == "Email").Text = args[1];
                entries.Single(e => e.Placeholder == "Password").Text = args[2];
                ((IButtonController)Descendants(HeadlessScreen.CurrentPage).OfType<Button>().First()).SendClicked();
            }, null);
        }
        else if (args.Length <= 1)
        {
            if (args.Length == 1)
            {
                var extras = new Bundle();
                extras.PutString("PromotionId", args[0]);
                launcher.PutExtras(extras);
            }
            Android.App.Application.Context.StartActivity(launcher);
        }
        else
        {
            Console.Error.WriteLine("usage: AndroidLauncher [PromotionId] | push <PromotionId> <title> <body> | signin <email> <password>");
            return 2;
        }

        // Lets the pages load what they show before the screen is read.
        Thread.Sleep(2000);
        Console.WriteLine(HeadlessScreen.Describe());
        return 0;
    }

    static IEnumerable<Element> Descendants(Element element)
    {
        foreach (var child in ((IElementController)element).LogicalChildren)
        {
            yield return child;
            foreach (var inner in Descendants(child))
                yield return inner;
        }
    }
}
