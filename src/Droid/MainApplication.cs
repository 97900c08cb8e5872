/*
 * Sets up the Android app process: it initializes Xamarin.Essentials and configures the Firebase
 * push plugin before wiring its events. On a token refresh it fetches the current token on a
 * background task and registers it, tagged as Android, through a service resolved from
 * DependencyService. A tapped notification pushes the news page onto existing navigation or sets a
 * flag for App to open it later.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

using Plugin.FirebasePushNotification;

using Xamarin.Forms;


namespace PrivoMex.Droid
{
    [Application]

    public class MainApplication : Android.App.Application
    {
        /// <summary>
        /// The Android runtime uses this handle-and-ownership constructor to create the managed
        /// object for the Java-side application.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {

        }

        public override void OnCreate()
        {
            base.OnCreate();

            global::Xamarin.Essentials.Platform.Init(this);

            // set default notification channel id (for Android Oreo and above)
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                FirebasePushNotificationManager.DefaultNotificationChannelId = "FirebasePushNotificationChannel";
                FirebasePushNotificationManager.DefaultNotificationChannelName = "General";
            }

            // Whether or not foreground notifications appear is 
            // determined by your notification activity flags
            FirebasePushNotificationManager.NotificationActivityFlags = ActivityFlags.SingleTop;

            // Channel and activity-flag settings are assigned before this call.
            FirebasePushNotificationManager.Initialize(this, false, true, true);

            CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) =>
            {
            };

            CrossFirebasePushNotification.Current.OnTokenRefresh += (s, p) =>
            {
                System.Console.WriteLine("=> Token: " + p.Token);

                // RegisterNotificationsToken is async void, so this handler returns without
                // waiting for registration.
                RegisterNotificationsToken();
            };

            CrossFirebasePushNotification.Current.OnNotificationOpened += (s, p) =>
            {
                // When Navigation is null, the tap launched the app: App's constructor opens the news.
                if (App.Navigation != null)
                {
                    // The PushAsync task is not awaited, so the handler returns before the page is
                    // shown.
                    App.Navigation.PushAsync(new PrivoMex.View.NewsPage());
                }
                else
                {
                    App.OpenNewsPage = true;
                }
            };         
        }

        private async void RegisterNotificationsToken()
        {
            await System.Threading.Tasks.Task.Run(async () =>
            {
                // The token is fetched again from the plugin instead of being passed in.
                var token = await CrossFirebasePushNotification.Current.GetTokenAsync();
                PrivoMex.Model.Abstractions.IPushNotificationsWordPressService registerTokenService = DependencyService.Get<PrivoMex.Model.Abstractions.IPushNotificationsWordPressService>();
                registerTokenService.RegisterToken(token, Model.Enum.DeviceOS.Android);
            });
        }

        
    }
}
