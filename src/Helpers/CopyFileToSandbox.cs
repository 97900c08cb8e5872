/*
 * Asks for storage permission and, only if it is granted, hands the file name to the platform's
 * registered copy service and returns that service's result.
 */
using System;
using System.Threading.Tasks;

using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

using Xamarin.Forms;

namespace PrivoMex.Helpers
{
    public class CopyFileToSandbox
    {
        public static async Task<string> CopyFile(string fileName)
        {
            var result = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);

            if (result[Permission.Storage] == PermissionStatus.Granted)
                return DependencyService.Get<App.ICopyFile>().CopyFile(fileName);

            // A null result means storage access was refused, so callers must handle null.
            return null;
        }
    }
}
