// Stand-ins of small plugins the head calls at start: Plugin.CurrentActivity, Plugin.LocalNotifications
// (the iOS path only), and the HTML label (a Label showing the HTML text; its renderer has no work here).
using System;

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public Android.App.Activity Activity { get; private set; }

        public void Init(Android.App.Activity activity, Android.OS.Bundle bundle) => Activity = activity;
    }
}

namespace Plugin.LocalNotifications
{
    public class CrossLocalNotifications
    {
        public static CrossLocalNotifications Current { get; } = new CrossLocalNotifications();

        public void Show(string title, string body, int id, DateTime notifyTime) => Android.Phone.Notify(title, body, null);
    }
}

namespace HtmlLabel.Forms.Plugin.Abstractions
{
    public class HtmlLabel : Xamarin.Forms.Label { }
}

namespace LabelHtml.Forms.Plugin.Droid
{
    public static class HtmlLabelRenderer
    {
        public static void Initialize() { }
    }
}
