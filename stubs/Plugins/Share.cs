// Stand-in of Plugin.Share: the in-app browser hands its address to the Phone.
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share.Abstractions
{
    public class ShareColor
    {
        public int A { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
    }

    public class BrowserOptions
    {
        public bool ChromeShowTitle { get; set; }
        public ShareColor ChromeToolbarColor { get; set; }
        public ShareColor SafariBarTintColor { get; set; }
        public ShareColor SafariControlTintColor { get; set; }
        public bool UseSafariReaderMode { get; set; }
        public bool UseSafariWebViewController { get; set; }
    }

    public interface IShare
    {
        Task<bool> OpenBrowser(string url, BrowserOptions options = null);
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static bool IsSupported => true;

        public static IShare Current { get; } = new ShareImplementation();
    }

    public class ShareImplementation : IShare
    {
        public Task<bool> OpenBrowser(string url, BrowserOptions options = null)
        {
            // Unlike Plugin.Share, no browser opens and the options are ignored; the Phone just
            // gets the address, and true comes back.
            Android.Phone.Hand("browser " + url);
            return Task.FromResult(true);
        }
    }
}
