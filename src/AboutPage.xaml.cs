/*
 * Builds the About page: it binds a new AboutPageViewModel as the page's data and reports the page
 * view and an opening event to Google Analytics.
 */
using Plugin.Share;
using Plugin.Share.Abstractions;

using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AboutPage : ContentPage
	{
		public AboutPage()
		{
			InitializeComponent();

			var model = new AboutPageViewModel();
			BindingContext = model;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Про програму");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Про програму", 1);
		}
	}
}
