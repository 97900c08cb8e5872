/*
 * Account authorization page: it loads its compiled XAML, then creates a new
 * AccountAuthorizationPageViewModel and makes it the binding context, so the XAML bindings resolve
 * against that view model.
 */
using PrivoMex.ViewModel.UserAccount;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.View.UserAccount
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountAuthorizationPage : ContentPage
    {
        public AccountAuthorizationPage()
        {            
            InitializeComponent();
            AccountAuthorizationPageViewModel context = new AccountAuthorizationPageViewModel();
            BindingContext = context;
        }
       
        void Button_Clicked(System.Object sender, System.EventArgs e)
        {
        }
    }
}
