/*
 * Loads one WordPress post by the ID of a news feed item and exposes its date, title, rendered
 * body and featured image for binding. The constructor starts LoadNewsArticle without awaiting it,
 * so the properties fill in after construction. Each one is announced with RaisePropertyChanged,
 * because the auto-property setters raise nothing themselves. A loading dialog covers the whole
 * fetch and is hidden in finally, and any exception is swallowed.
 */
using Acr.UserDialogs;
using PrivoMex.Model;
using MVVMBase;
using System;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class NewsArticlePageModel : BaseViewModel
    {
        string link;
        int id;

        public DateTime PublicationDate { get; set; }

        public string Title { get; set; }

        public ImageSource IllustrationSource { get; set; }

        public string BodyText { get; set; }

        public bool DataLoaded { get; set; }

        public NewsArticlePageModel(NewsFeedItemModel item)
        {            
            // The ID must be stored before LoadNewsArticle starts, because the loader reads it to
            // choose the post.
            id = item.ID;
            LoadNewsArticle();
        }

        private async void LoadNewsArticle()
        {
            try
            {
                UserDialogs.Instance.ShowLoading("Завантаження");
                // A new client is built for each load, against App.NewsUrl with the "wp/v2/"
                // route.
                var client = new WordPressPCL.WordPressClient(App.NewsUrl, "wp/v2/");
                var post = await client.Posts.GetByID(id, false, false);                
                    PublicationDate = post.Date;
                    Title = post.Title.Rendered;
                    BodyText = post.Content.Rendered;
                    // DataLoaded stays false when the post fails to load, since the empty catch
                    // swallows the error.
                    DataLoaded = true;
                    
                    RaisePropertyChanged("PublicationDate");
                    RaisePropertyChanged("Title");
                    RaisePropertyChanged("BodyText");                
                    RaisePropertyChanged("DataLoaded");

                // The featured image is fetched last, so a post without one, or whose media lookup
                // fails, still shows its text.
                var image = await client.Media.GetByID(post.FeaturedMedia, false, false);
                    // If SourceUrl is null or not a valid URI, this throws into the empty catch,
                    // and the text that is already shown stays.
                    IllustrationSource = ImageSource.FromUri(new Uri(image.SourceUrl));
                    RaisePropertyChanged("IllustrationSource");
            }
            catch (Exception)
            {
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }            
        }
    }
}
