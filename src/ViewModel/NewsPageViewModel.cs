/*
 * Fills NewsCollection with summaries of WordPress posts and opens a tapped post in its own page.
 * The constructor creates the collection and the cell template, then starts LoadNewsFeed without
 * awaiting it. If the feed comes back empty, the loader waits two seconds and calls itself once
 * more with canRetry false, so it makes at most two requests. OpenNewsArticleCommand pushes
 * NewsArticlePage with the tapped item, and that page loads the full post by its ID.
 */
using Acr.UserDialogs;
using PrivoMex.Cells;
using PrivoMex.Model;
using PrivoMex.View;
using MVVMBase;
using MVVMBase.Commands;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using WordPressPCL;
using Xamarin.Forms;
using WordPressPCL.Models;

namespace PrivoMex.ViewModel
{
    public class NewsPageViewModel : BaseViewModel
    {
        public ObservableCollection<NewsFeedItemModel> NewsCollection { get; set; }

        public DataTemplate NewsCollectionItemTemplate { get; set; }

        public NewsPageViewModel()
        {
            NewsCollection = new ObservableCollection<NewsFeedItemModel>();
            NewsCollectionItemTemplate = new DataTemplate(typeof(NewsFeedViewCell));
            LoadNewsFeed();
        }

        /// <summary>
        /// canRetry is true only on the first call; the retry passes false, so an empty feed stops
        /// after the second try.
        /// </summary>
        private async void LoadNewsFeed(bool canRetry = true)
        {
            try
            {
                UserDialogs.Instance.ShowLoading("Завантаження");
                var client = new WordPressClient(App.NewsUrl, "wp/v2/");
                var posts = await client.Posts.GetAll(false, false);
                if (posts.Count() > 0)
                {
                    foreach (var item in posts)
                    {
                        // Only the title, date, link and ID are kept here; the body and image are
                        // fetched later from the ID.
                        NewsCollection.Add(new NewsFeedItemModel
                        {
                            Title = item.Title.Rendered,
                            PublicationDate = item.Date,
                            Link = item.Link,
                            ID = item.Id,
                        });
                    }
                }
                else
                {
                    if (canRetry) {
                        // Pauses 2000 ms synchronously before the single retry; the nested call is
                        // not awaited.
                        Task.Delay(2000).Wait();
                        LoadNewsFeed(false);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and any items already added stay in the
                // collection.
                Console.WriteLine(ex.Message + ex.StackTrace);
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
                
        /// <summary>
        /// Each read of the property builds a new command, and canExecute always returns true.
        /// </summary>
        public MvvmCommand OpenNewsArticleCommand
        {
            get
            {
                Action<object> execute = o =>
                {
                    // The command parameter must be a NewsFeedItemModel; any other type makes this
                    // cast throw.
                    NewsFeedItemModel newsItem = (NewsFeedItemModel)o;
                    App.Navigation.PushAsync(new NewsArticlePage(newsItem));
                };
                Predicate<object> canExecute = o =>
                {
                    return true;
                };
                return new MvvmCommand(execute, canExecute);
            }
        }
    }
}
