/*
 * Android entry activity that starts Xamarin.Forms and its plugins, loads the shared App, and
 * copies a bundled SQLite database from the app assets into private storage on first run. It also
 * turns notification intents into pages: the launch intent in OnCreate and later intents in
 * OnNewIntent both go through CreateNotificationFromIntent, which pushes a page built from the
 * intent's extras. Permission results are forwarded to the permissions plugin.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Xamarin.Forms;

using System;

using System.IO;
using PrivoMex;
using Plugin.CurrentActivity;
using Xamarin.Forms.Platform.Android;

namespace PrivoMex.Droid
{
    /// <summary>
    /// SingleInstance makes Android deliver later intents to the running instance through
    /// OnNewIntent instead of creating a new activity, and listing ScreenSize and Orientation keeps
    /// the activity from being recreated on rotation.
    /// </summary>
    [Activity(Theme = "@style/MyTheme", Label = "Головна", Icon = "@drawable/icon", MainLauncher = false, LaunchMode = LaunchMode.SingleInstance, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsApplicationActivity
    {
        static readonly string TAG = "MainActivity";
        internal static readonly string CHANNEL_ID = "my_notification_channel";
        internal static readonly int NOTIFICATION_ID = 100;



        /// <summary>
        /// Returns the full path of the file in the Personal folder, copying the bundled asset
        /// there first if it is absent.
        /// </summary>
        public static string GetLocalFilePath(string filename)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string outputPath = Path.Combine(path, filename);

            CopyDatabaseIfNotExists(outputPath);
            return outputPath;
        }

        /// <summary>
        /// An existing file is never overwritten, so a copy already on the device stays as it is.
        /// </summary>
        private static void CopyDatabaseIfNotExists(string dbPath)
        {
            if (File.Exists(dbPath))
                return;

            using (var br = new BinaryReader(Android.App.Application.Context.Assets.Open("PrivoMexDB.db3")))
            {
                using (var bw = new BinaryWriter(new FileStream(dbPath, FileMode.Create)))
                {
                    // Copies in 2048-byte chunks until Read returns 0, writing only the bytes
                    // actually read in each pass.
                    byte[] buffer = new byte[2048];
                    int length = 0;
                    while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        bw.Write(buffer, 0, length);
                    }
                }
            }
        }

        /// <summary>
        /// Forms, maps and current-activity setup run before LoadApplication because the App is
        /// built on top of them.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            LabelHtml.Forms.Plugin.Droid.HtmlLabelRenderer.Initialize();

            Forms.Init(this, bundle);
            Xamarin.FormsMaps.Init(this, bundle);
            CrossCurrentActivity.Current.Init(this, bundle);
            LoadApplication(new App(false));

            RemoveAppIconFromActionBar();

            // Screen size is stored in raw pixels taken from DisplayMetrics.
            App.ScreenWidth = this.Resources.DisplayMetrics.WidthPixels;
            App.ScreenHeight = this.Resources.DisplayMetrics.HeightPixels;

            // Called for its copy side effect; the returned path is discarded.
            GetLocalFilePath("PrivoMexDB.db3");

            Acr.UserDialogs.UserDialogs.Init(this);

            // Handles a notification that launched the activity; later ones arrive through
            // OnNewIntent.
            CreateNotificationFromIntent(Intent);

        }

        /// <summary>
        /// Passes the result to the permissions plugin so its pending requests can complete, then
        /// to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        private void RemoveAppIconFromActionBar()
        {
            if (ActionBar == null)
                return;
            // A transparent drawable replaces the icon, hiding it while leaving the action bar in
            // place.
            ColorDrawable colorDrawable = new ColorDrawable(Android.Graphics.Color.Transparent);
            ActionBar.SetIcon(colorDrawable);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            CreateNotificationFromIntent(intent);
        }

        /// <summary>
        /// Any intent with extras pushes the page; GetStringExtra returns null for a missing key,
        /// so title or message can be null.
        /// </summary>
        private void CreateNotificationFromIntent(Intent intent)
        {
            if (intent?.Extras != null)
            {
                string title = intent.GetStringExtra("title");
                string message = intent.GetStringExtra("message");

                App.Navigation.PushAsync(new View.NotificationOverviewPage(title, message));
            }
        }
    }

}
