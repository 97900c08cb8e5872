/*
 * Shows application forms from DocumentsPageViewModel and sends one view and one navigation event
 * to Google Analytics for each page instance. Tapping a form copies its document into the app
 * sandbox and opens a viewer on the copied path.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PrivoMex.Helpers;
using static PrivoMex.Model.DocumentsPageModel;
using PrivoMex.ViewModel;
using Plugin.FirebasePushNotification;
using Plugin.GoogleAnalytics;

namespace PrivoMex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentsPage : ContentPage
    {
        public DocumentsPage()
        {
            DocumentsPageViewModel viewModel = new DocumentsPageViewModel();
            BindingContext = viewModel;
            InitializeComponent();
            // Tracking runs in the constructor, so it fires once per page created, not each time
            // the page appears.
            GoogleAnalytics.Current.Tracker.SendView("Форми заяв");
            GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Форми заяв", 1);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = (DocumentItem)e.Item;
            var docPath = await CopyFileToSandbox.CopyFile(item.DocumentName);
            // Selection is cleared after the awaited copy, so the same row can be tapped again.
            DocumentsList.SelectedItem = null;
            // A null path from CopyFile means no viewer opens.
            if (docPath != null)
            {
                ViewDocument.OpenViewer(item.DocumentName, docPath);
            }
        }
    }
}
