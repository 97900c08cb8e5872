/*
 * Calculator screen that loads its XAML, then binds a view model built for the requested
 * calculator type.
 */
using PrivoMex.Model.Enum;
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class CalculatorPage : ContentPage
    {
        public CalculatorPage(CalculatorType type)
		{
			InitializeComponent ();

			var model = new CalculatorPageViewModel(type);
			BindingContext = model;
		}
	}
}
