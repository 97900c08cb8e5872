/*
 * Shows the calculator selection list and pushes the page of whichever menu item is tapped, after
 * binding its view model and sending analytics.
 */
using static PrivoMex.Model.MainPageModel;
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CalculatorSelectionPage : ContentPage
	{

		public CalculatorSelectionPage()
		{
			InitializeComponent();

			var model = new CalculatorSelectionPageViewModel();

			BindingContext = model;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Калькулятор");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Калькулятор", 1);

			NavigationPage.SetBackButtonTitle(this, "Назад");
		}

		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{

			// Expects every tapped item to be a MenuItem with a non-null Page; unlike MainPage,
			// there is no fallback to a URL.
			Navigation.PushAsync((e.Item as Model.MainPageModel.MenuItem).Page);
		}
	}
}
