/*
 * Code-behind for a list cell whose layout comes only from its XAML.
 */
using Xamarin.Forms;

namespace PrivoMex.Cells
{
	public partial class BeneficiarCell : ViewCell
	{
		public BeneficiarCell()
		{
			InitializeComponent();
		}
	}
}
