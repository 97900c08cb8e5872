/*
 * Terms page for one contract: after loading its XAML it binds to a ProgramTermsPageViewModel
 * built from the contract data the caller passes in.
 */
using PrivoMex.Model;
using PrivoMex.ViewModel.UserAccount;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.View.UserAccount
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgramTermsPage : ContentPage
    {
        public ProgramTermsPage(UserAccountDataModel contractData)
        {
            InitializeComponent();
            ProgramTermsPageViewModel context = new ProgramTermsPageViewModel(contractData);
            BindingContext = context;
        }
    }
}
