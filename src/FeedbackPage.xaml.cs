/*
 * Builds the technical support page: binds a new FeedbackPageViewModel and reports the page view
 * and an opening event to analytics.
 */
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FeedbackPage : ContentPage
	{
		public FeedbackPage()
		{
			InitializeComponent();

			var model = new FeedbackPageViewModel();

			BindingContext = model;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Технічна Підтримка");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Технічна Підтримка", 1);
		}
	}
}
