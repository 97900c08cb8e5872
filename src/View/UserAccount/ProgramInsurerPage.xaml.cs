/*
 * Account page for a contract's insurer, built from the contract data passed to its view model.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;

namespace PrivoMex.View.UserAccount
{
    public partial class ProgramInsurerPage : ContentPage
    {
        public ProgramInsurerPage(UserAccountDataModel contractData)
        {
            InitializeComponent();
            ProgramInsurerPageViewModel model = new ProgramInsurerPageViewModel(contractData);
            BindingContext = model;
        }
    }
}
