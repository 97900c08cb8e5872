/*
 * Per-contract menu in the user account; the contract data goes to a view model that becomes the
 * page's binding context.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;

namespace PrivoMex.View.UserAccount
{
    public partial class ProgramMenuPage : ContentPage
    {
        public ProgramMenuPage(UserAccountDataModel data)
        {
            InitializeComponent();
            ProgramMenuPageViewModel model = new ProgramMenuPageViewModel(data);
            BindingContext = model;
        }
    }
}
