/*
 * Reusable content view whose appearance is defined only by its XAML.
 */
using Xamarin.Forms;

namespace PrivoMex.CustomViews
{
	public partial class MainMenuItemView : ContentView
	{
		public MainMenuItemView()
		{
			InitializeComponent();
		}
	}
}
