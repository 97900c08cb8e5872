/*
 * Account page for a contract's beneficiaries; it passes the contract data to its view model and
 * makes that model the binding context.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;

namespace PrivoMex.View.UserAccount
{
    public partial class ProgramBeneficiaryPage : ContentPage
    {
        public ProgramBeneficiaryPage(UserAccountDataModel contractData)
        {
            InitializeComponent();
            ProgramBeneficiaryPageViewModel model = new ProgramBeneficiaryPageViewModel(contractData);
            BindingContext = model;
        }
    }
}
