using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(PrivoMex.Droid.AssetFileCopy))]
[assembly: Dependency(typeof(PrivoMex.Droid.PdfDocumentOpener))]
[assembly: Dependency(typeof(PrivoMex.Droid.ScreenshotService))]

namespace PrivoMex.Droid
{
    /// <summary>
    /// Copies one of the app's assets into the personal folder.
    /// </summary>
    public class AssetFileCopy : App.ICopyFile
    {
        public string CopyFile(string fileName)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName);
            using (var asset = Android.App.Application.Context.Assets.Open(fileName))
            using (var file = File.Create(path))
            {
                asset.CopyTo(file);
            }
            return path;
        }
    }

    /// <summary>
    /// Shows a document of the personal folder in ViewDocuments.
    /// </summary>
    public class PdfDocumentOpener : App.IOpenPdfDocument
    {
        public void Open(string filePath, string fileName)
        {
            App.Navigation.PushAsync(new ViewDocuments(fileName));
        }
    }

    /// <summary>
    /// Takes the screen into a PNG file and hands it to the share sheet.
    /// </summary>
    public class ScreenshotService : App.IScreenshot
    {
        public async Task Capture()
        {
            var screenshot = await Screenshot.CaptureAsync();
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "screenshot.png");
            using (var image = await screenshot.OpenReadAsync(ScreenshotFormat.Png))
            using (var file = File.Create(path))
            {
                await image.CopyToAsync(file);
            }
            await Share.RequestAsync(new ShareFileRequest { Title = App.AppName, File = new ShareFile(path) });
        }
    }
}
