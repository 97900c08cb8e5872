// Stand-in of Xamarin.Essentials (the served package is a reference assembly that throws off a
// device): preferences kept in a file of the personal folder, and the launcher, screenshot and share
// sheet handing their work to the Phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Android.App.Application Application { get; private set; }

        public static void Init(Android.App.Application application) => Application = application;
    }

    /// <summary>Shared preferences: one JSON file in the personal folder.</summary>
    public static class Preferences
    {
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs.json");

        static Dictionary<string, string> Load() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();

        static void Save(Dictionary<string, string> values) => File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));

        public static bool ContainsKey(string key) => Load().ContainsKey(key);

        public static string Get(string key, string defaultValue) => Load().TryGetValue(key, out var value) ? value : defaultValue;

        public static void Set(string key, string value)
        {
            var values = Load();
            values[key] = value;
            Save(values);
        }

        public static void Remove(string key)
        {
            var values = Load();
            if (values.Remove(key)) Save(values);
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Android.Phone.Hand("opened " + uri.OriginalString);
            return Task.CompletedTask;
        }
    }

    public enum ScreenshotFormat { Png, Jpeg }

    /// <summary>The headless screen has no pixels: a capture is a blank 1×1 PNG.</summary>
    public class ScreenshotResult
    {
        static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

        public Task<Stream> OpenReadAsync(ScreenshotFormat format = ScreenshotFormat.Png) => Task.FromResult<Stream>(new MemoryStream(BlankPng));
    }

    public static class Screenshot
    {
        public static Task<ScreenshotResult> CaptureAsync() => Task.FromResult(new ScreenshotResult());
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) { FullPath = fullPath; }
        public string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public string Title { get; set; }
        public ShareFile File { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareFileRequest request)
        {
            Android.Phone.Hand("share sheet " + request.File.FullPath);
            return Task.CompletedTask;
        }
    }
}
