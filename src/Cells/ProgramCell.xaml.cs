/*
 * A list cell whose layout and bindings come entirely from its XAML.
 */
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgramCell : ViewCell
    {
        public ProgramCell()
        {
            InitializeComponent();
        }
    }
}
