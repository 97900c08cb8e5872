using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using PrivoMex.Model.Enum;
using PrivoMex.View;
using MVVMBase;
using MVVMBase.Commands;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    /// <summary>
    /// Calculator inputs. Calculate puts them into App's static inputs, which the result pages read
    /// in their constructors, then pushes the result page of this calculator's type.
    /// </summary>
    public class CalculatorPageViewModel : BaseViewModel
    {
        private readonly CalculatorType type;

        public CalculatorPageViewModel(CalculatorType type)
        {
            this.type = type;
        }

        public string Age { get; set; }

        public List<string> Genders { get; } = new List<string> { "Чоловіча", "Жіноча" };
        public string Gender { get; set; } = "Чоловіча";

        /// <summary>
        /// The rate tables have one column per amount and gender.
        /// </summary>
        public List<string> Amounts { get; } = new List<string> { "1500", "3000", "5000", "10000", "15000", "20000" };
        public string Amount { get; set; } = "3000";

        /// <summary>
        /// The terms NumbersClass.Coefitient knows.
        /// </summary>
        public List<string> Periods { get; } = Enumerable.Range(10, 21).Select(p => p.ToString()).ToList();
        public string Period { get; set; } = "10";

        public MvvmCommand CalculateCommand => new MvvmCommand(executedParam =>
        {
            if (!int.TryParse(Age, out int age))
            {
                UserDialogs.Instance.Alert("Будь ласка, введіть вік", "Помилка");
                return;
            }

            App.age = age;
            App.amount = int.Parse(Amount);
            App.amount_gender = Amount + (Gender == "Жіноча" ? "f" : "m");
            App.period = Period;

            switch (type)
            {
                case CalculatorType.Deposit:
                    App.Navigation.PushAsync(new DepositProgramResultPage());
                    break;
                case CalculatorType.Risk:
                    App.Navigation.PushAsync(new RiskProgramResultPage());
                    break;
                default:
                    App.Navigation.PushAsync(new ChildProgramResultPage());
                    break;
            }
        }, canExecutedParam => true);
    }
}
