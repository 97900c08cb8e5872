/*
 * Keeps the given contract data as a bindable property for the insurer page to display.
 */
using PrivoMex.Model;
using MVVMBase;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramInsurerPageViewModel : BaseViewModel
    {
        public UserAccountDataModel ContractData { get; set; }

        public ProgramInsurerPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
        }
    }
}
