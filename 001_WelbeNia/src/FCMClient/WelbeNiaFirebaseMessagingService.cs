/*
 * Receives Firebase push messages and turns each one that carries a notification payload into a
 * local Android notification. Tapping that notification opens MainActivity with the message's
 * PromotionId as an extra. When Firebase issues a new token, the service saves it to settings. It
 * then registers the token with an Azure Notification Hub, and after that through
 * DeviceRegistration.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Util;

using Firebase.Messaging;

using WelbeNia.Droid;

using WindowsAzure.Messaging;

namespace FCMClient
{
    /// <summary>
    /// Android starts this service for Firebase message events and token events through the two
    /// intent filters below.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class WelbeNiaFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";
        const string ListenConnectionString = "Endpoint=sb://notificationhub-namespace.servicebus.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_LISTEN_ACCESS_KEY";
        // Only SendRegistrationToServer assigns this field, and it replaces the hub on every
        // registration.
        NotificationHub hub;

        public override void OnMessageReceived(RemoteMessage message)
        {
            string promotionId = string.Empty;
            message.Data.TryGetValue("PromotionId", out promotionId);
            var notification = message.GetNotification();
            // Data-only messages never reach SendNotification, because this check requires a
            // notification payload.
            if (notification != null)
                SendNotification(notification.Title, notification.Body, promotionId);
        }

        public void SendNotification(string title,string body,string promotionId)
        {

            var intent = new Intent(this, typeof(MainActivity));
            // ClearTop brings an existing MainActivity forward and finishes the activities above
            // it, instead of stacking another copy.
            intent.AddFlags(ActivityFlags.ClearTop);
            
            var bundle = new Bundle();
            bundle.PutString("PromotionId", promotionId);
            intent.PutExtras(bundle);

            // UpdateCurrent puts this promotion's extras into a pending intent still unused from an
            // earlier notification, which Android hands back for the same request code.
            var pendingIntent = PendingIntent.GetActivity(
                this, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

            var notificationBuilder = new Notification.Builder(this, "LcPushNotification")
                .SetContentTitle(title)
                .SetContentText(body)
                .SetSmallIcon(Resource.Drawable.lc_notification_icon)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent);
                
            NotificationManager notificationManager =
                NotificationManager.FromContext(this);

            // The fixed id 0 makes each new notification replace the one still on screen rather
            // than adding another.
            notificationManager.Notify(0, notificationBuilder.Build());

        }
        #region Registering FCM Token
        public override void OnNewToken(string token)
        {
            Log.Debug(TAG, "FCM token: " + token);
            WelbeNia.Helpers.Settings.DeviceToken = token;
            // The hub registration runs before DeviceRegistration, so an exception there stops the
            // second registration.
            SendRegistrationToServer(token);
            new DeviceRegistration().RegisterDeviceToken(token);
        }

        public void SendRegistrationToServer(string token)
        {
            hub = new NotificationHub("WelbeNiaNotificationHub", ListenConnectionString, this);
            List<string> templates = new List<string>();
            // An empty template list registers the token with no tags.
            var reg = hub.Register(token, templates.ToArray());

            Log.Debug(TAG, "Successful registration of ID " + reg.RegistrationId);
        }
        #endregion Registering FCM Token
    }
}
