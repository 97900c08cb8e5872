/*
 * Payment method selection page. Each time it is constructed, it binds its view model and reports
 * a screen view and a navigation event to Google Analytics.
 */
using PrivoMex.ViewModel;
using Plugin.GoogleAnalytics;
using Xamarin.Forms;

namespace PrivoMex.View
{
	public partial class PaymentMethodSelectPage : ContentPage
	{
		public PaymentMethodSelectPage ()
		{
			InitializeComponent ();
            PaymentMethodSelectPageViewModel model = new PaymentMethodSelectPageViewModel();
			BindingContext = model;

            GoogleAnalytics.Current.Tracker.SendView("Сплатити страховий внесок");
			GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Сплатити страховий внесок", 1);
		}
	}
}
