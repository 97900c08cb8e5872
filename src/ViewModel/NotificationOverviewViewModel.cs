/*
 * Holds a notification's title and message, set once by the constructor, for a page to bind to.
 */
namespace PrivoMex.ViewModel
{
    public class NotificationOverviewViewModel : MVVMBase.BaseViewModel
    {        
        public string Title { get; set; }
        public string Message { get; set; }

        public NotificationOverviewViewModel(string title, string message)
        {
            Title = title;
            Message = message;
        }
    }
}
