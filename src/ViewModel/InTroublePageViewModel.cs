/*
 * Supplies commands for the trouble screen that dial a fixed number or open one of two fixed web
 * pages. Each getter builds a new command every time it is read, and every command can always
 * execute. The two page commands use the same logic: when the share plugin is supported, they open
 * an in-app browser configured from the app's colour settings; otherwise they pass the address to
 * the operating system's handler.
 */
using MVVMBase;
using MVVMBase.Commands;

using Plugin.Share;
using Plugin.Share.Abstractions;

using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class InTroublePageViewModel : BaseViewModel
    {
        #region MvvmCommands

        public MvvmCommand CallCompany
        {
            // The tel: URI is passed to the operating system, which chooses the app that places
            // the call.
            get => new MvvmCommand(executedParam => Device.OpenUri(new System.Uri("tel:0-800-00-00-00")),
            canExecutedParam => true);
        }

        public MvvmCommand ShowDocuments
        {
            get => new MvvmCommand(executedParam =>
                {
                    string url = "https://www.insurer.example/formi-zajav/";

                    if (CrossShare.IsSupported)
                    {
                        // The Chrome fields style the Android browser and the Safari fields style
                        // the iOS one; reader mode is off so the page is shown as is.
                        var options = new BrowserOptions {
                            ChromeShowTitle = true,
                            ChromeToolbarColor = App.BrowserTintColor,
                            SafariBarTintColor = App.BrowserBarBackgroundColor,
                            SafariControlTintColor = App.BrowserTintColor,
                            UseSafariReaderMode = false,
                            UseSafariWebViewController = true
                        };

                        CrossShare.Current.OpenBrowser(url, options);
                    }
                    else
                    {
                        // This fallback runs where the share plugin is unavailable and hands the
                        // address to the operating system.
                        Device.OpenUri(new System.Uri(url));
                    }
                },
                canExecutedParam => true);
        }

        public MvvmCommand NoticeAboutTrouble
        {
            get => new MvvmCommand(executedParam =>
                {
                    string url = "https://www.insurer.example/zajaviti-pro-strahovij-vipadok/";

                    if (CrossShare.IsSupported)
                    {
                        // These options match those in ShowDocuments and in the contacts view
                        // model, so a change to browser styling has to be made in all three
                        // places.
                        var options = new BrowserOptions {
                            ChromeShowTitle = true,
                            ChromeToolbarColor = App.BrowserTintColor,
                            SafariBarTintColor = App.BrowserBarBackgroundColor,
                            SafariControlTintColor = App.BrowserTintColor,
                            UseSafariReaderMode = false,
                            UseSafariWebViewController = true
                        };

                        CrossShare.Current.OpenBrowser(url, options);
                    }
                    else
                    {
                        Device.OpenUri(new System.Uri(url));
                    }
                },
                canExecutedParam => true);
        }

        #endregion
    }
}
