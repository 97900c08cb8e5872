/*
 * Lists booklets from BookletsPageViewModel; tapping one copies its document into the app sandbox
 * and opens a viewer on the copied path.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PrivoMex.Helpers;
using static PrivoMex.Model.DocumentsPageModel;
using PrivoMex.ViewModel;
using Plugin.GoogleAnalytics;

namespace PrivoMex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookletsPage : ContentPage
    {
        public BookletsPage()
        {
            BookletsPageViewModel viewmodel = new BookletsPageViewModel();
            // The view model is assigned before InitializeComponent, so the XAML bindings have it
            // as soon as they are created.
            BindingContext = viewmodel;
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "Назад");
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = (DocumentItem)e.Item;
            var docPath = await CopyFileToSandbox.CopyFile(item.DocumentName);
            // Selection is cleared after the copy finishes, so the same row can be tapped again; a
            // null path opens nothing.
            DocumentsList.SelectedItem = null;
            if (docPath != null)
                ViewDocument.OpenViewer(item.DocumentName, docPath);
        }
    }
}
