/*
 * Holds the contract list passed from login for a page that lists programs with ProgramCell items.
 * The constructor sets only Contracts; Programs starts as an empty list and ContractData as null.
 */
using PrivoMex.Cells;
using PrivoMex.Model;
using PrivoMex.View.UserAccount;
using MVVMBase;
using MVVMBase.Commands;
using RestSharp;
using System.Collections.Generic;
using Xamarin.Forms;

namespace PrivoMex.ViewModel.UserAccount
{
    public class AccountProgramsPageViewModel : BaseViewModel
    {
        public DataTemplate ItemTemplate { get; set; } = new DataTemplate(typeof(ProgramCell));

        public List<AccountProgram> Programs { get; set; } = new List<AccountProgram>();

        public AccountProgramsPageViewModel(List<Contract> data)
        {
            Contracts = data;
        }

        public List<Contract> Contracts { get; set; }
        public UserAccountDataModel ContractData { get; set; }
        /// <summary>
        /// Pairs a program type with its number, both as strings.
        /// </summary>
        public class AccountProgram
        {
            public string ProgramType { get; set; }
            public string ProgramNumber { get; set; }
        }
    }
}
