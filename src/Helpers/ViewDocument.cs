/*
 * Opens a document for viewing: on iOS it pushes an in-app viewer page, and on other platforms it
 * passes the document to the registered PDF-opening service.
 */
using PrivoMex.View;

using Xamarin.Forms;

namespace PrivoMex.Helpers
{
    public class ViewDocument
    {
        public static async void OpenViewer(string fileName, string filePath)
        {
            if (Device.RuntimePlatform == Device.iOS)
                App.Navigation.PushAsync(new DocumentViewerPage(fileName, filePath));
            else
            {
                // This call takes the path first and then the name, the reverse of this method's
                // parameter order.
                DependencyService.Get<App.IOpenPdfDocument>().Open(filePath, fileName);
            }
        }
    }
}
