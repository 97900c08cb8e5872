/*
 * Code-behind for a list cell; all layout and bindings live in XAML.
 */
using Xamarin.Forms;

namespace PrivoMex.Cells
{
	public partial class DataPropertyViewCell : ViewCell
	{
		public DataPropertyViewCell()
		{
			InitializeComponent();
		}
	}
}
