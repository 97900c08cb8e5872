/*
 * Wraps the contract data passed in so the insured-person page can bind to its fields.
 */
using PrivoMex.Model;
using MVVMBase;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramInsuredPageViewModel : BaseViewModel
    {
        public UserAccountDataModel ContractData { get; set; }

        public ProgramInsuredPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
        }
    }
}
