/*
 * List cell that loads its XAML, then creates its own DocumentCellViewModel and sets it as binding
 * context, so each cell instance gets a fresh view model.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.Helpers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentCell : ViewCell
    {
        DocumentCellViewModel model;
        public DocumentCell()
        {
            InitializeComponent();
            model = new DocumentCellViewModel();
            BindingContext = model;
        }        
    }
}
