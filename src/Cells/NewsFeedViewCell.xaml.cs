/*
 * List cell code-behind whose XAML is compiled ahead of time through XamlCompilation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.Cells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NewsFeedViewCell : ViewCell
	{
		public NewsFeedViewCell()
		{
			InitializeComponent();
		}
	}
}
