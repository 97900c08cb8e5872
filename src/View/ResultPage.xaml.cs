/*
 * Result screen that binds a new ResultPageViewModel after loading its XAML.
 */
using PrivoMex.ViewModel;
using Xamarin.Forms;

namespace PrivoMex.View
{
	public partial class ResultPage : ContentPage
	{
        public ResultPage()
        {
            InitializeComponent();

            var model = new ResultPageViewModel();
            BindingContext = model;
        }
    }
}
