/*
 * Android page that shows a file from the personal folder in a WebView that fills the page's
 * height.
 */
using System;
using Xamarin.Forms;

namespace PrivoMex.Droid
{
    public class ViewDocuments :  ContentPage
    {
        public ViewDocuments(string filename)
        {
            string personalPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string filePath = System.IO.Path.Combine(personalPath, filename);
            // Device.OnPlatform picks 20 top padding on iOS and 0 on Android and Windows Phone.
            this.Padding = new Thickness(10, Device.OnPlatform(20, 0, 0), 10, 5);

            // The full file path is given as the Source string and becomes a URL source; the
            // minimum size requests are 400 by 400.
            WebView webView = new WebView
            {
                
                Source = filePath,
                VerticalOptions = LayoutOptions.FillAndExpand,
               
                MinimumWidthRequest = 400,
                MinimumHeightRequest = 400
            };

            this.Content = webView;
           
        }
       
    }
}
