/*
 * Implements the root menu page. The constructor configures and starts the shared Google Analytics
 * tracker, which the other pages' SendView calls then use. On each appearance the page registers
 * for remote notifications and, once, pushes the news page if asked to. Taps open a menu item's
 * page or its URL, and size changes set the view model's orientation.
 */
using System;
using System.Collections.Generic;
using PrivoMex.Model;
using static PrivoMex.Model.MainPageModel;
using PrivoMex.ViewModel;

using Plugin.Share;
using Plugin.Share.Abstractions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainPage : ContentPage
	{
		bool navigateToNews;
		MainPageViewModel model;

		public MainPage(bool navigateToNews = false)
		{
			InitializeComponent();

			model = new MainPageViewModel();

			BindingContext = model;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Config.TrackingId = "YOUR_TRACKING_ID";
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Config.AppId = "YOUR_APP_ID";
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Config.AppName = "EltaZo mobile";
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Config.AppVersion = "1.21";
			// InitTracker runs after the config values are set and before the first SendView.
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.InitTracker();
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Головна");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Головна", 1);

			NavigationPage.SetBackButtonTitle(this, "Назад");

			this.navigateToNews = navigateToNews;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			var notificationManager = DependencyService.Get<PrivoMex.Model.Abstractions.INotificationManager>();
			// Runs on every appearance, not only the first.
			notificationManager.RegisterForRemoteNotifications();

			if (Xamarin.Essentials.Preferences.ContainsKey("OpenNews"))
			{
				Xamarin.Essentials.Preferences.Remove("OpenNews");
			}
			if (navigateToNews)
			{
				// The flag is cleared before pushing, so returning to this page does not open the
				// news page again.
				navigateToNews = false;
				App.Navigation.PushAsync(new View.NewsPage());
			}
		}

		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			var item = e.Item as Model.MainPageModel.MenuItem;
			var page = item.Page;
			if (page != null)
			{
				Navigation.PushAsync(page);
			}
			else
			{
				// Items without a Page are opened as a URL instead, so those items must carry a
				// valid Url.
				Device.OpenUri(new Uri(item.Url));
			}
		}

		protected override void OnSizeAllocated(double width, double height)
		{

			base.OnSizeAllocated(width, height);

			// A square size counts as portrait.
			if (width > height)
				model.Orientation = Model.Enum.ScreenOrientation.Landscape;
			else
				model.Orientation = Model.Enum.ScreenOrientation.Portrait;

		}
	}
}
