/*
 * Builds a page that stacks three caller-supplied strings (a title, a type line and a description)
 * inside a scroll view, over a background image.
 */
using Xamarin.Forms;

namespace PrivoMex.Criterias
{
    public class CriteriaPage : ContentPage
    {
        /// <summary>
        /// The three arguments go straight into Label.Text, with no checks or formatting here.
        /// </summary>
        public CriteriaPage(string title, string type, string description)
        {
            // The title stands out from the two lines below through App.AppColor and font size 30,
            // against white text at size 20.
            var _titleLabel = new Label()
            {
                Text = title,
                TextColor = App.AppColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                XAlign = TextAlignment.Center,
                FontSize = 30
            };

            var _typeLabel = new Label()
            {
                Text = type,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                XAlign = TextAlignment.Center,
                FontSize = 20
            };

            // Aligned to the start rather than centred, unlike the two labels above, so a long
            // description wraps as a left-aligned paragraph.
            var _descriptionLabel = new Label()
            {
                Text = description,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                XAlign = TextAlignment.Start,
                FontSize = 20
            };

            // The order of the Add calls sets the top-to-bottom order on screen.
            var _stackLayout = new StackLayout();
            _stackLayout.Children.Add(_titleLabel);
            _stackLayout.Children.Add(_typeLabel);
            _stackLayout.Children.Add(_descriptionLabel);


            // Build the page.
            Content = new ScrollView
            {
                Content = _stackLayout
            };
            // The navigation bar shows App.AppName, so the title argument appears only in the
            // first label.
            this.Title = App.AppName;
            this.Padding = 20;
            // backround image
            this.BackgroundImage = "bgimage.png";
        }
    }


}
