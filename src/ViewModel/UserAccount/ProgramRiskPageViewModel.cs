/*
 * Exposes a contract's risks for binding with RiskCell as the item template. Risks reads the
 * stored contract data on each get; it does not copy the list.
 */
using System.Collections.Generic;
using MVVMBase;
using Xamarin.Forms;
using PrivoMex.Cells;
using PrivoMex.Model;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramRiskPageViewModel : BaseViewModel
    {
        public DataTemplate RiskTemplate { get; set; } = new DataTemplate(typeof(RiskCell));
        private UserAccountDataModel ContractData;

        public ProgramRiskPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
        }

        public List<Riski> Risks { get => ContractData.Riski; }
    }
}
