/*
 * Supplies bindable commands for the contacts screen that dial a hotline, start an email, open the
 * website or show a map. Each property getter builds a new command every time it is read, and
 * every command reports that it can always execute. The website command prefers the share plugin's
 * in-app browser, styled with the app's tint colours, and falls back to the operating system's URI
 * handler. The map page is pushed only after location-when-in-use permission is granted.
 */
using PrivoMex.View;

using MVVMBase;
using MVVMBase.Commands;

using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Share;
using Plugin.Share.Abstractions;

using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class ContactsPageViewModel : BaseViewModel
    {

        #region MvvmCommands

        public MvvmCommand CallHotlineCommand
        {
            // The tel: URI goes to the operating system, which picks the app that handles it; no
            // phone permission is requested here.
            get => new MvvmCommand(
                executedParam => Device.OpenUri(new System.Uri("tel:0-800-00-00-00")),
                canExecutedParam => true);
        }

        public MvvmCommand SendEmailCommand
        {
            get => new MvvmCommand(
                executedParam => Device.OpenUri(new System.Uri("mailto:info@insurer.example")),
                canExecutedParam => true);
        }

        public MvvmCommand OpenWebsiteCommand
        {
            get => new MvvmCommand(executedParam =>
                {
                    // If the share plugin is not supported on this device, the same address goes
                    // to Device.OpenUri instead.
                    if (CrossShare.IsSupported)
                    {
                        var options = new BrowserOptions {
                            ChromeShowTitle = true,
                            ChromeToolbarColor = App.BrowserTintColor,
                            SafariBarTintColor = App.BrowserBarBackgroundColor,
                            SafariControlTintColor = App.BrowserTintColor,
                            UseSafariReaderMode = false,
                            UseSafariWebViewController = true
                        };

                        CrossShare.Current.OpenBrowser("https://www.insurer.example", options);
                    }
                    else
                    {
                        Device.OpenUri(new System.Uri("https://www.insurer.example"));
                    }
                },
                canExecutedParam => true);
        }

        public MvvmCommand ShowMapCommand
        {
            get => new MvvmCommand(async executedParam =>
            {
                // If the user refuses location access, the command does nothing and shows no
                // message.
                var result = await CrossPermissions.Current.RequestPermissionsAsync(Permission.LocationWhenInUse);

                if(result[Permission.LocationWhenInUse] == PermissionStatus.Granted)
                {
                    await App.Navigation.PushAsync(new MapPage());
                }
            },
            canExecutedParam => true);
        }

        #endregion
    }
}
