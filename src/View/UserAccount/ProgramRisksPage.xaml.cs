/*
 * Risks page for one contract: after loading its XAML it binds to a ProgramRiskPageViewModel built
 * from the contract data passed by the caller.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.View.UserAccount
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgramRisksPage : ContentPage
    {
        public ProgramRisksPage(UserAccountDataModel contractData)
        {
            InitializeComponent();
            ProgramRiskPageViewModel context = new ProgramRiskPageViewModel(contractData);
            BindingContext = context;
        }
    }
}
