/*
 * Builds a page with an address label, an office image and a map button stacked inside a scroll
 * view, and reports a page view and a navigation event to analytics.
 */
using Plugin.GoogleAnalytics;
using Xamarin.Forms;

namespace PrivoMex
{
    public class adress : ContentPage
    {
        public adress()
        {
            Label address = new Label { Text = "00000, м. Зразкове, \nвулиця" + " Прикладна, 1", FontSize = 20, HorizontalOptions = LayoutOptions.Center, TextColor = Color.White, XAlign = TextAlignment.Center };
            Image image = new Image { WidthRequest = 250, HeightRequest = 235, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Source = "OfficeImage.png", Aspect = Aspect.AspectFit };
            Button locations = new Button { Text = "Показати на карті", FontSize = 20, HorizontalOptions = LayoutOptions.Center, TextColor = Color.Black, BackgroundColor = Color.White };
            // Uses the page's Navigation, so this page must be hosted in a navigation stack for
            // the push to work.
            locations.Clicked += (sender, e) =>
            {
                Navigation.PushAsync(new MapPage());
            };
            // Wrapping the padded stack in a scroll view keeps the button reachable on short
            // screens.
            ScrollView scrollView = new ScrollView();
            StackLayout mainstackview = new StackLayout { Children = { address, image, locations }, Padding = 50 };
            scrollView.Content = mainstackview;
            Content = scrollView;

            // Sent from the constructor, so a reused instance reports only once, not on each
            // appearance.
            GoogleAnalytics.Current.Tracker.SendView("Адреса компанії");
            GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Адреса компанії", 1);

            Title = "Адреса компанії";
            BackgroundImage = "bgimage.png";
        }
    }
}
