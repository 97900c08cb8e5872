/*
 * Code-behind for a list cell that only loads its XAML layout.
 */
using Xamarin.Forms;

namespace PrivoMex.Cells
{
	public partial class PaymentCell : ViewCell
	{
		public PaymentCell()
		{
			InitializeComponent();
		}
	}
}
