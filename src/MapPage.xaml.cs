/*
 * Builds a map page entirely in code, with no InitializeComponent call. It centres the map within
 * 0.3 miles of the office coordinates, pins the office, reports the view to analytics and sets the
 * title.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Maps;

namespace PrivoMex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPage : ContentPage
    {
        public MapPage()
        {
			var map = new Map(MapSpan.FromCenterAndRadius(new Position(50.455748, 30.486019), Distance.FromMiles(0.3)))
			{
				IsShowingUser = true,
				HeightRequest = 100,
				WidthRequest = 960,
				VerticalOptions = LayoutOptions.FillAndExpand

			};

			var stack = new StackLayout { Spacing = 0 };
			// Same coordinates as the map centre, so the pin appears in the middle of the initial
			// view.
			var position = new Position(50.455748, 30.486019); 
			var pin = new Pin
			{
				Type = PinType.Place,
				Position = position,
				Label = "KD-Life офіс",
				Address = "м. Київ, вул. Прикладна, 1"
			};
			map.Pins.Add(pin);
			stack.Children.Add(map);

			Content = stack;
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Наш офіс на карті");
			Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Наш офіс на карті", 1);
			Title = "Наш офіс на карті";
		}
    }
}
