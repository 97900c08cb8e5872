/*
 * Menu of calculators: three CalculatorPage instances, one per CalculatorType, plus MajorPage. All
 * four pages are built when this view model is created, not when an item is chosen.
 */
using System.Collections.Generic;
using PrivoMex.Model.Enum;
using PrivoMex.View;
using MVVMBase;
using static PrivoMex.Model.MainPageModel;

namespace PrivoMex.ViewModel
{
    public class CalculatorSelectionPageViewModel : BaseViewModel
    {
        public List<MenuItem> MenuItems { get; } = new List<MenuItem>
        {
            new MenuItem { Text = "Накопичувальні програми", Page = new CalculatorPage(CalculatorType.Deposit) },
            new MenuItem { Text = "Ризикові програми", Page = new CalculatorPage(CalculatorType.Risk) },
            new MenuItem { Text = "Програма для дітей", Page = new CalculatorPage(CalculatorType.Child) },
            new MenuItem { Text = "Мажор", Page = new MajorPage() },
        };
    }
}
