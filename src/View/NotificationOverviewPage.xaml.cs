/*
 * Displays a notification by binding a view model built from the given title and message.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class NotificationOverviewPage : ContentPage
    {
        public NotificationOverviewPage(string title, string message)
        {
            InitializeComponent();
            BindingContext = new NotificationOverviewViewModel(title, message);
        }
    }
}
