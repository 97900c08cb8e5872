/*
 * A menu list cell that binds a fresh MenuCellViewModel as its data when it is created.
 */
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MenuCell : ViewCell
	{
		MenuCellViewModel model;

		public MenuCell()
		{
			InitializeComponent();

			model = new MenuCellViewModel();
			BindingContext = model;

		}
	}
}
