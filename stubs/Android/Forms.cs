// Stand-in of Xamarin.Forms' Android platform: Forms.Init and FormsApplicationActivity, with no
// renderer. Pages live in memory and the Phone reads them as text.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            Device.PlatformServices = new PhonePlatformServices();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, PhoneSystemResources>();
        }
    }

    class PhoneSystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// The dictionary is always empty, so keys the Android provider fills, such as the
        /// Device.Styles entries, have no value here.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class PhoneTicker : Ticker
    {
        /// <summary>
        /// Both timer hooks do nothing, so this ticker never ticks and animations driven by it
        /// never advance.
        /// </summary>
        protected override void EnableTimer() { }
        protected override void DisableTimer() { }
    }

    /// <summary>The app's private storage: a folder in the personal folder.</summary>
    class PhoneStorage : IIsolatedStorageFile
    {
        static string Full(string path) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".isolated", path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    class PhonePlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Runs the action at once on the calling thread, where Android posts it to the main
        /// looper.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        public Ticker CreateTicker() => new PhoneTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public string GetMD5Hash(string input) => GetHash(input);
        public Color GetNamedColor(string name) => Color.Default;
        /// <summary>
        /// Large gives 22 and every other size gives 14; Android gives distinct sizes for Micro,
        /// Small, Medium and Default and depends on the element type.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size == NamedSize.Large ? 22 : 14;
        /// <summary>
        /// Every view measures 100×20 whatever the constraints, since no native view exists to
        /// measure.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
                return await client.GetStreamAsync(uri);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new PhoneStorage();
        public void OpenUriAction(Uri uri) => global::Android.Phone.Hand("opened " + uri.OriginalString);
        public void QuitApplication() { }
        /// <summary>
        /// The callback never runs, unlike Device.StartTimer on Android, which calls it each
        /// interval until it returns false.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) { }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        /// <summary>Makes the app current and shows its main page, as the platform's renderer would.</summary>
        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            if (application.MainPage is NavigationPage navigation)
            {
                navigation.Pushed += (s, e) => Appear(e.Page, navigation.Navigation.NavigationStack);
                navigation.Popped += (s, e) => { e.Page.SendDisappearing(); navigation.CurrentPage.SendAppearing(); };
            }
            application.MainPage.SendAppearing();
        }

        static void Appear(Page page, System.Collections.Generic.IReadOnlyList<Page> stack)
        {
            if (stack.Count > 1)
                stack[stack.Count - 2].SendDisappearing();
            page.SendAppearing();
        }
    }
}
