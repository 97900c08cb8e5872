/*
 * Looks up the children's program (Talant table) sum for the chosen age, period and amount, and
 * shows both the sum and a projected income.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChildProgramResultPage : ContentPage
    {
        /// <summary>
        /// Example: with amount_gender "3000m", age 20 and period "10", the query is SELECT "3000m"
        /// FROM Talant WHERE Age = "20" AND Period = "10".
        /// </summary>
        public string querytext(string q_table)
        {
            return string.Format("SELECT \"{0}\" FROM {1} WHERE Age = \"{2}\" AND Period = \"{3}\"", App.amount_gender, q_table, App.age, App.period);
        }
        public string no_comma (string inp)
        {
            return inp;
        }
        public ChildProgramResultPage()
        {
            var db = new SQLite.SQLiteCommand(App.Database.DBClass_conn());
            double coeff = NumbersClass.Coefitient();
            InitializeComponent();

            var YourContract = "";

            var model = new ViewModel.ChildProgramResultPageViewModel();
            // The program is offered only for ages 18 to 65 with a period of at most 30; otherwise
            // no query runs and the text "Не доступно" is shown instead.
            if (App.age < 18 || Convert.ToInt32(App.period) > 30 || App.age > 65)
            {
                YourContract = "Не доступно";
            }
            else
            {
                db.CommandText = querytext("Talant");
                YourContract = db.ExecuteScalar<string>();
            }

            if (YourContract != "Не доступно")
            {
                // Convert.ToInt32 throws a FormatException if the stored value is not an integer
                // string.
                App.Talant_dz = Convert.ToInt32(YourContract);
                // Income is the sum multiplied by the coefficient and rounded, for example 1000 ×
                // 1.5 gives 1500, then formatted with Empty.Spaces.
                model.TalantIncome = PrivoMex.Empty.Spaces(Math.Round(Convert.ToDouble(YourContract) * coeff).ToString());
                App.Talant = Convert.ToInt32(YourContract);
                model.TalantSum = PrivoMex.Empty.Spaces(YourContract);
            }
            else
            {
                model.TalantSum = "Не доступно";
                model.TalantIncome = "Не доступно";
            }
            
            BindingContext = model;

            Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Результати програми для дітей");
            Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Результати програми для дітей", 1);
        }
    }
}
