/*
 * News feed page that forwards taps on list items to the view model's command for opening the
 * article.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class NewsPage : ContentPage
    {
        private NewsPageViewModel context;
        public NewsPage()
        {
            InitializeComponent();
            context = new NewsPageViewModel();
            BindingContext = context;
        }

        private void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The cast assumes every list item is a NewsFeedItemModel.
            NewsFeedItemModel item = (NewsFeedItemModel)e.Item;
            context.OpenNewsArticleCommand.Execute(item);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clears the OpenNews preference whenever the page appears, so the flag lasts only
            // until the feed is shown.
            if (Preferences.ContainsKey("OpenNews"))
            {
                Preferences.Remove("OpenNews");
            }
        }
    }
}
