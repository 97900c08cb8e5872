/*
 * Online payment page; the contract number and amount are optional and go to the view model as
 * given, or as null when omitted.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class PayOnlinePage : ContentPage
    {
        public PayOnlinePage(string contractNumber = null, string payAmount = null)
        {
            InitializeComponent();
            PayOnlinePageViewModel model = new PayOnlinePageViewModel(contractNumber, payAmount);
            BindingContext = model;
        }
    }
}
