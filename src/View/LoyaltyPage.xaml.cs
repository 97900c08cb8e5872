/*
 * Loyalty screen that binds a freshly created view model after loading its XAML.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
	public partial class LoyaltyPage : ContentPage
	{
		public LoyaltyPage ()
		{
			InitializeComponent ();
            LoyaltyPageViewModel model = new LoyaltyPageViewModel();
			BindingContext = model;
		}
	}
}
