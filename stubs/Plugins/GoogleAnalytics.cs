// Stand-in of Plugin.GoogleAnalytics: the tracker keeps its hits instead of sending them.
using System.Collections.Generic;

namespace Plugin.GoogleAnalytics
{
    public class Config
    {
        public string TrackingId { get; set; }
        public string AppId { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }
    }

    public class Tracker
    {
        public Config Config { get; internal set; }
        public List<string> Hits { get; } = new List<string>();

        /// <summary>
        /// Hits are kept in the Hits list and never sent.
        /// </summary>
        public void SendView(string screenName) => Hits.Add("view " + screenName);

        public void SendEvent(string category, string action, string label, long value) =>
            Hits.Add($"event {category}/{action}/{label}/{value}");
    }

    public class GoogleAnalytics
    {
        public static GoogleAnalytics Current { get; } = new GoogleAnalytics();

        public Config Config { get; } = new Config();
        public Tracker Tracker { get; } = new Tracker();

        public void InitTracker() => Tracker.Config = Config;
    }
}
