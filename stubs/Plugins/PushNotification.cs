// Stand-in of the push service (Plugin.FirebasePushNotification): issues a token when asked to
// register and has none (kept in the personal folder, as the service's client keeps it), and
// delivers a message as a notification on the Phone whose tap raises OnNotificationOpened.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;

namespace Plugin.FirebasePushNotification
{
    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token) { Token = token; }
        public string Token { get; }
    }

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data) { Data = data; }
        public IDictionary<string, object> Data { get; }
    }

    public class FirebasePushNotificationResponseEventArgs : FirebasePushNotificationDataEventArgs
    {
        public FirebasePushNotificationResponseEventArgs(IDictionary<string, object> data) : base(data) { }
    }

    public static class FirebasePushNotificationManager
    {
        public static string DefaultNotificationChannelId { get; set; }
        public static string DefaultNotificationChannelName { get; set; }
        public static ActivityFlags NotificationActivityFlags { get; set; }

        /// <summary>A new process: the client starts again with no listeners.</summary>
        public static void Initialize(Context context, bool resetToken, bool createDefaultNotificationChannel = true, bool autoRegistration = true) =>
            CrossFirebasePushNotification.Current = new FirebasePushNotificationClient();
    }

    public static class CrossFirebasePushNotification
    {
        public static FirebasePushNotificationClient Current { get; internal set; } = new FirebasePushNotificationClient();
    }

    public class FirebasePushNotificationClient
    {
        const string TokenKey = "push_token";

        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;
        public event EventHandler<FirebasePushNotificationDataEventArgs> OnNotificationReceived;
        public event EventHandler<FirebasePushNotificationResponseEventArgs> OnNotificationOpened;

        public Task<string> GetTokenAsync() => Task.FromResult(Xamarin.Essentials.Preferences.Get(TokenKey, null));

        public void RegisterForPushNotifications()
        {
            if (Xamarin.Essentials.Preferences.ContainsKey(TokenKey)) return;
            var token = Guid.NewGuid().ToString("N");
            Xamarin.Essentials.Preferences.Set(TokenKey, token);
            OnTokenRefresh?.Invoke(this, new FirebasePushNotificationTokenEventArgs(token));
        }

        /// <summary>The push service sends a message to this phone.</summary>
        public void Deliver(string body)
        {
            var data = new Dictionary<string, object> { ["body"] = body };
            OnNotificationReceived?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));
            Android.Phone.Notify(FirebasePushNotificationManager.DefaultNotificationChannelName, body,
                () => OnNotificationOpened?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data)));
        }
    }
}
