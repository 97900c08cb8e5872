/*
 * Exposes a contract's beneficiaries with a BeneficiarCell template. Beneficiaries reads through
 * to the stored contract data on each get, so it reflects that object's current list.
 */
using PrivoMex.Cells;
using PrivoMex.Model;
using MVVMBase;
using System.Collections.Generic;
using Xamarin.Forms;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramBeneficiaryPageViewModel : BaseViewModel
    {
        public DataTemplate BeneficiariesTemplate { get; set; } = new DataTemplate(typeof(BeneficiarCell));
        private UserAccountDataModel ContractData;

        public ProgramBeneficiaryPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
        }

        public List<Vigodopreobretateli> Beneficiaries { get => ContractData.Vigodopreobretateli; }
    }
}
