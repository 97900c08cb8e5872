/*
 * Detail page for one program: wraps the given ProgramModel in a view model and binds it after the
 * XAML loads.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class InsurgencyProgramPage : ContentPage
    {
        public InsurgencyProgramPage(ProgramModel program)
        {
            InitializeComponent();
            InsurgencyProgramPageViewModel model = new InsurgencyProgramPageViewModel(program);
            BindingContext = model;
        }
    }
}
