/*
 * Shows local notifications through the system NotificationManager, either at once or later
 * through an alarm whose broadcast reaches AlarmHandler. AlarmHandler then calls Show on the
 * instance registered with DependencyService. Show sets up the channel on first use if Initialize
 * has not yet run. The messageId counter is shared by both paths and gives each pending intent its
 * own request code. ReceiveNotification only raises NotificationReceived, and remote registration
 * is left to the Firebase plugin.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.FirebasePushNotification;
using PrivoMex.Model;
using PrivoMex.Model.Abstractions;
using Xamarin.Forms;

[assembly: Dependency(typeof(PrivoMex.Droid.AndroidNotificationManager))]

namespace PrivoMex.Droid
{
    /// <summary>
    /// Local notifications on Android: shown at once, or at a given time through an alarm. A shown
    /// notification's tap opens MainActivity with the extras "title" and "message".
    /// </summary>
    public class AndroidNotificationManager : INotificationManager
    {
        /// <summary>
        /// Set by Initialize. Show checks it, so a notification shown before any explicit
        /// Initialize still gets its channel and manager.
        /// </summary>
        bool channelInitialized;
        /// <summary>
        /// Raised on every pending intent, scheduled or shown. Android matches pending intents by
        /// request code and intent but not by extras, so distinct codes keep a later message from
        /// overwriting an earlier one's title and message.
        /// </summary>
        int messageId;
        /// <summary>
        /// Null until Initialize runs; Show relies on it being set.
        /// </summary>
        NotificationManager manager;

        public event EventHandler NotificationReceived;

        public void Initialize()
        {
            manager = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);
            manager.CreateNotificationChannel(new NotificationChannel(MainActivity.CHANNEL_ID, "Нагадування", NotificationImportance.Default));
            channelInitialized = true;
        }

        public void SendNotification(string title, string message, DateTime? notifyTime = null)
        {
            // A null time shows the notification now and schedules no alarm.
            if (notifyTime == null)
            {
                Show(title, message);
                return;
            }

            Intent intent = new Intent(Android.App.Application.Context, typeof(AlarmHandler));
            intent.PutExtra("title", title);
            intent.PutExtra("message", message);
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(Android.App.Application.Context, messageId++, intent, PendingIntentFlags.CancelCurrent);
            // A DateTime of Local or Unspecified kind is read as local time and one of Utc kind as
            // UTC, then turned into Unix milliseconds, the wall-clock form RtcWakeup expects.
            long triggerTime = new DateTimeOffset(notifyTime.Value).ToUnixTimeMilliseconds();
            AlarmManager alarmManager = (AlarmManager)Android.App.Application.Context.GetSystemService(Context.AlarmService);
            alarmManager.Set(AlarmType.RtcWakeup, triggerTime, pendingIntent);
        }

        public void ReceiveNotification(string title, string message)
        {
            // The sender is null, so handlers get only the title and message.
            NotificationReceived?.Invoke(null, new NotificationEventArgs { Title = title, Message = message });
        }

        public void Show(string title, string message)
        {
            if (!channelInitialized)
                Initialize();

            Intent intent = new Intent(Android.App.Application.Context, typeof(MainActivity));
            intent.PutExtra("title", title);
            intent.PutExtra("message", message);
            PendingIntent pendingIntent = PendingIntent.GetActivity(Android.App.Application.Context, messageId++, intent, PendingIntentFlags.UpdateCurrent);

            Notification notification = new Notification.Builder(Android.App.Application.Context, MainActivity.CHANNEL_ID)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetAutoCancel(true)
                .Build();
            // Every notification uses the same id, so on Android each new one replaces the
            // previous one in the status bar instead of adding another.
            manager.Notify(MainActivity.NOTIFICATION_ID, notification);
        }

        /// <summary>
        /// Android asks nothing before an app's notifications.
        /// </summary>
        public Task<bool> RequestAuthorization() => Task.FromResult(true);

        public void RegisterForRemoteNotifications()
        {
            CrossFirebasePushNotification.Current.RegisterForPushNotifications();
        }
    }

    /// <summary>
    /// Receives a reminder's alarm and shows its notification.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class AlarmHandler : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // An alarm intent without extras is ignored.
            if (intent?.Extras != null)
            {
                // The system creates the receiver itself, so it fetches the shared manager here.
                // The cast holds only while DependencyService resolves the interface to this
                // class.
                var manager = (AndroidNotificationManager)DependencyService.Get<INotificationManager>();
                manager.Show(intent.GetStringExtra("title"), intent.GetStringExtra("message"));
            }
        }
    }
}
