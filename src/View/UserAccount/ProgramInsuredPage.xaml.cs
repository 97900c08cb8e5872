/*
 * Account page for a contract's insured party, built from the contract data passed to its view
 * model.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;

namespace PrivoMex.View.UserAccount
{
    public partial class ProgramInsuredPage : ContentPage
    {
        public ProgramInsuredPage(UserAccountDataModel contractData)
        {
            InitializeComponent();
            ProgramInsuredPageViewModel model = new ProgramInsuredPageViewModel(contractData);
            BindingContext = model;
        }
    }
}
