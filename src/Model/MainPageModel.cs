/*
 * A nested menu entry type holding an icon, a label and either a target page or a URL.
 */
using Xamarin.Forms;

namespace PrivoMex.Model
{
    public class MainPageModel
    {
        public class MenuItem
        {
            public ImageSource Icon { get; set; }

            public string Text { get; set; }

            public ContentPage Page { get; set; }

            public string Url { get; set; }
        }
    }
}
