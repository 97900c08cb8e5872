/*
 * Builds the page for when an insured event occurs: binds an InTroublePageViewModel held in a
 * field and reports the view and an opening event to analytics.
 */
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InTroublePage : ContentPage
	{
		InTroublePageViewModel model;

		public InTroublePage()
		{
			InitializeComponent();

			model = new InTroublePageViewModel();

			BindingContext = model;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Настав страховий випадок");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Настав страховий випадок", 1);
		}
	}
}
