/*
 * Payment credentials screen that binds a new view model once its XAML has loaded.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
	public partial class PaymentCredentialsPage : ContentPage
	{
		public PaymentCredentialsPage ()
		{
			InitializeComponent ();
            PaymentCredentialsPageViewModel model = new PaymentCredentialsPageViewModel();
			BindingContext = model;
        }
	}
}
