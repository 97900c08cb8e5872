/*
 * Shows one program option by wrapping the given option model in a view model and binding it.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class ProgramOptionPage : ContentPage
    {
        public ProgramOptionPage(Model.ProgramOptionModel programOption)
        {
            InitializeComponent();
            ProgramOptionPageViewModel model = new ProgramOptionPageViewModel(programOption);
            BindingContext = model;
        }
    }
}
