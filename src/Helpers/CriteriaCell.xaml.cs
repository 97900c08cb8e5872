/*
 * List cell that loads its compiled XAML layout and sets no binding context itself, so its
 * bindings use whatever context the hosting list supplies.
 */
using HtmlLabel.Forms.Plugin.Abstractions;
using PrivoMex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex.Helpers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CriteriaCell : ViewCell
    {
        CriteriaCellViewModel model;
        public CriteriaCell()
        {
            InitializeComponent();
        }       
    }
}
