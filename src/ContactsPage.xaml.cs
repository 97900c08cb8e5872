/*
 * Builds the contacts page, binds a ContactsPageViewModel kept in a field and sends the page view
 * and an opening event to analytics.
 */
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContactsPage : ContentPage
	{
		ContactsPageViewModel model;

		public ContactsPage()
		{
			InitializeComponent();

			model = new ContactsPageViewModel();

			BindingContext = model;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Контакти");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Контакти", 1);
		}
	}
}
