// Stand-in of the Android API that the Android head calls: plain classes that run on the Phone
// (Phone.cs) instead of a device. Only the members the head uses are here.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute { }
}

namespace Android.OS
{
    /// <summary>A saved state or an intent's extras.</summary>
    public class Bundle
    {
        internal System.Collections.Generic.Dictionary<string, string> Values { get; } = new System.Collections.Generic.Dictionary<string, string>();
    }

    public enum BuildVersionCodes { O = 26, Q = 29 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always Q in this stub, whereas Android reports the device's real API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }

    public enum LaunchMode { Standard, SingleTop, SingleTask, SingleInstance }

    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
}

namespace Android.Content.Res
{
    /// <summary>The app's assets: the Assets folder beside the app's assembly.</summary>
    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Phone.AssetsFolder, fileName));
    }

    public class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels => Phone.Width;
        public int HeightPixels => Phone.Height;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public static Color Transparent => new Color();
    }
}

namespace Android.Graphics.Drawables
{
    public class ColorDrawable
    {
        public ColorDrawable(Android.Graphics.Color color) { }
    }
}

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { SingleTop = 0x20000000 }

    public class Context
    {
        public const string NotificationService = "notification";
        public const string AlarmService = "alarm";

        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        /// <summary>
        /// Any name other than the notification service gives the AlarmManager in this stub,
        /// whereas Android returns null for unknown names.
        /// </summary>
        public object GetSystemService(string name) =>
            name == NotificationService ? (object)Phone.NotificationManager : Phone.AlarmManager;

        public void StartActivity(Intent intent) => Phone.StartActivity(intent);
    }

    public class Intent
    {
        public Intent(Context context, Type type) { Component = type; }

        public Type Component { get; }
        public Android.OS.Bundle Extras { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            Extras = Extras ?? new Android.OS.Bundle();
            Extras.Values[name] = value;
            return this;
        }

        public string GetStringExtra(string name) =>
            Extras != null && Extras.Values.TryGetValue(name, out var value) ? value : null;
    }

    public abstract class BroadcastReceiver : Context
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }

        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        public virtual void OnCreate() { }
    }

    public class ActionBar
    {
        public void SetIcon(Android.Graphics.Drawables.ColorDrawable icon) { }
    }

    public class Activity : Context
    {
        public Intent Intent { get; internal set; }
        /// <summary>
        /// Always null in this stub, whereas Android gives the activity's action bar when its theme
        /// has one.
        /// </summary>
        public ActionBar ActionBar => null;
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnNewIntent(Intent intent) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        /// <summary>
        /// Here Finish only sets IsFinishing, whereas Android also destroys the activity and
        /// removes it from the back stack.
        /// </summary>
        public void Finish() => IsFinishing = true;

        internal void Create() { OnCreate(null); OnStart(); OnResume(); }
        internal void NewIntent(Intent intent) { Intent = intent; OnNewIntent(intent); }
    }

    public enum NotificationImportance { Default = 3 }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
    }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728, CancelCurrent = 268435456 }

    /// <summary>An intent handed to the system to send later: to an activity or to a receiver.</summary>
    public class PendingIntent
    {
        public Intent Intent { get; private set; }
        public bool ToActivity { get; private set; }

        /// <summary>
        /// The request code and flags are ignored in this stub, whereas Android matches pending
        /// intents by request code and intent and applies CancelCurrent or UpdateCurrent to the
        /// match.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent { Intent = intent, ToActivity = true };

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent { Intent = intent };

        public void Send()
        {
            if (ToActivity)
                Phone.StartActivity(Intent);
            else
                ((Android.Content.BroadcastReceiver)Activator.CreateInstance(Intent.Component)).OnReceive(Application.Context, Intent);
        }
    }

    public class Notification
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }

        public class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }

            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetSmallIcon(int icon) => this;
            /// <summary>
            /// Ignored in this stub, whereas Android removes an auto-cancel notification when it is
            /// tapped.
            /// </summary>
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Notification Build() => notification;
        }
    }

    /// <summary>The status bar: notifications stay until tapped.</summary>
    public class NotificationManager
    {
        public List<NotificationChannel> Channels { get; } = new List<NotificationChannel>();
        public List<Notification> Shown { get; } = new List<Notification>();

        public void CreateNotificationChannel(NotificationChannel channel) => Channels.Add(channel);

        /// <summary>
        /// The id is ignored and every call adds a notification, whereas Android replaces a shown
        /// notification that has the same id.
        /// </summary>
        public void Notify(int id, Notification notification) => Shown.Add(notification);
    }

    public enum AlarmType { RtcWakeup = 0 }

    /// <summary>Alarms kept until the phone's clock passes them.</summary>
    public class AlarmManager
    {
        public List<KeyValuePair<DateTime, PendingIntent>> Alarms { get; } = new List<KeyValuePair<DateTime, PendingIntent>>();

        /// <summary>
        /// The alarm type is ignored and the exact time is kept, whereas Android may defer an alarm
        /// set this way.
        /// </summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) =>
            Alarms.Add(new KeyValuePair<DateTime, PendingIntent>(DateTimeOffset.FromUnixTimeMilliseconds(triggerAtMillis).LocalDateTime, operation));
    }
}
