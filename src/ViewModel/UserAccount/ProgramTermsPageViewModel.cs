/*
 * Exposes the contract data for the terms page, plus an insurance payment taken from the schedule.
 */
using PrivoMex.Model;
using MVVMBase;
using MVVMBase.Commands;
using System.Linq;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramTermsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Uses the SummaPlatega of the last row in GrafikPlategey; Last throws when the list is
        /// empty, and a null list or argument throws too.
        /// </summary>
        public ProgramTermsPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
            StrahovoyPlateg = contractData.GrafikPlategey.Last().SummaPlatega;
        }

        public string StrahovoyPlateg { get; set; }
        /// <summary>
        /// Never assigned here, so it stays null unless something else sets it.
        /// </summary>
        public string StrahovayaSumma { get; set; }
        public UserAccountDataModel ContractData { get; set;}
    }
}
