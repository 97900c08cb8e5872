/*
 * Shows one news article by wrapping the tapped feed item in a page model, which is kept in a
 * field and bound.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class NewsArticlePage : ContentPage
    {
        private NewsArticlePageModel context;
        public NewsArticlePage(NewsFeedItemModel item)
        {
            InitializeComponent();
            context = new NewsArticlePageModel(item);
            BindingContext = context;
        }
    }
}
