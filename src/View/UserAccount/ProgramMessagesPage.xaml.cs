/*
 * Page that only loads its compiled XAML layout and sets no binding context of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.View.UserAccount
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgramMessagesPage : ContentPage
    {
        public ProgramMessagesPage()
        {
            InitializeComponent();
        }
    }
}
