/*
 * Payments page for one contract. It keeps the view model built from the contract data in a field
 * so OnAppearing can use it.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.View.UserAccount
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgramPaymentsPage : ContentPage
    {
        private ProgramPaymentsPageViewModel context;
        public ProgramPaymentsPage(UserAccountDataModel contractData)
        {
            InitializeComponent();

            context = new ProgramPaymentsPageViewModel(contractData);
            BindingContext = context;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, including a return from a page pushed on top, not only the
            // first display.
            context.ProposePaymentNotificationCommand.Execute(null);            
        }
    }
}
