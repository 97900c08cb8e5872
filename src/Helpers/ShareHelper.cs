/*
 * Asks for storage permission and, if it is granted, starts the platform screenshot service's
 * capture; if it is refused, nothing happens and no error is raised.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

using Xamarin.Forms;

namespace PrivoMex.Helpers
{
    public static class ShareHelper
    {
        public static async void Share()
        {
            var result = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);

            if (result[Permission.Storage] == PermissionStatus.Granted)
            {
                await DependencyService.Get<App.IScreenshot>().Capture();
            }
        }
    }
}
