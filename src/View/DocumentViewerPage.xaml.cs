/*
 * Shows a document given by file name and folder path, with a toolbar Print button that runs the
 * view model's print command.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
	public partial class DocumentViewerPage : ContentPage
	{
        DocumentViewerViewModel model;
		public DocumentViewerPage (string fileName, string filePath)
		{
            model = new DocumentViewerViewModel();
            model.DocumentSource = filePath;
            model.DocumentFileName = fileName;
            // The folder and file name are joined with the platform path separator.
            model.DocumentUri = System.IO.Path.Combine(filePath, fileName);
            ToolbarItems.Add(new ToolbarItem { Name = "Друкувати", Command = new Command(Print) } );
			// Bound before InitializeComponent, so XAML bindings have their source as soon as they
			// are created.
			BindingContext = model;
			InitializeComponent ();
            NavigationPage.SetBackButtonTitle(this, "Назад");
		}


        void Print()
        {
            model.PrintDocument.Execute(true);
        }
    }
}
