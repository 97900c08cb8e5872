/*
 * Code-behind for a list cell that does nothing beyond loading its XAML.
 */
using Xamarin.Forms;

namespace PrivoMex.Cells
{
	public partial class RiskCell : ViewCell
	{
		public RiskCell()
		{
			InitializeComponent();
		}
	}
}
