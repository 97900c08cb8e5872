/*
 * Lists the user's contracts and opens the chosen one. The constructor passes the contract list to
 * AccountProgramsPageViewModel as binding context. A tap fetches that contract's master data
 * through the user-account service, using the session values held on App. It then records the
 * tapped contract's number on App and pushes ProgramMenuPage with the result.
 */
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using PrivoMex.Model;
using PrivoMex.View.UserAccount;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PrivoMex.Model.Abstractions;

namespace PrivoMex.View.UserAccount
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountProgramsPage : ContentPage
    {
        public AccountProgramsPage(List<Contract> contracts)
        {
            InitializeComponent();
            AccountProgramsPageViewModel context = new AccountProgramsPageViewModel(contracts);
            BindingContext = context;
        }
        async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                IUserAccountService service = DependencyService.Get<IUserAccountService>();
                var result = service.GetMasterData(App.DannieContrakta.NomerContrakta, App.DannieContrakta.ParolSessii, ((Contract)e.Item).Nomer);
                // Set only after the fetch returns, so a failed fetch leaves the previously
                // current contract number in place.
                App.DannieContrakta.NomerPotochnogoContrakta = ((Contract)e.Item).Nomer;
                _ = App.Navigation.PushAsync(new ProgramMenuPage(result));
            }
            catch (Exception Ex)
            {
                // Fetch or cast failures are logged and shown in an alert; the page stays where it
                // is.
                Console.WriteLine(Ex.Message);
                UserDialogs.Instance.Alert("Помилка при завантаженні договору", "Помилка");
            }
        }
    }
}
