/*
 * Shows the sums for the two risk programs. The Accord sum is always looked up, while the Critic
 * sum is looked up only when the age, term and amount allow it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrivoMex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RiskProgramResultPage : ContentPage
    {
        /// <summary>
        /// Accord is filtered by age only, Critic by age and period; any other table name returns
        /// an empty string.
        /// </summary>
        public string querytext(string q_table)
        {
            string querytext = "";
            if (q_table == "Accord") querytext = string.Format("SELECT \"{0}\" FROM {1} WHERE Age = \"{2}\"", App.amount_gender, q_table, App.age);
            if (q_table == "Critic") querytext = string.Format("SELECT \"{0}\" FROM {1} WHERE Age = \"{2}\" AND Period = \"{3}\"", App.amount_gender, q_table, App.age, App.period);
            return querytext;
        }
        public RiskProgramResultPage()
        {
            var db = new SQLite.SQLiteCommand(App.Database.DBClass_conn());
            InitializeComponent();
            var YourContract = "";

            var model = new ViewModel.RiskProgramResultPageViewModel();

            db.CommandText = querytext("Accord");
            YourContract = db.ExecuteScalar<string>();
            model.AcordSum = PrivoMex.Empty.Spaces(YourContract);

            // Critic requires age 18 or over and the age at term end to be at most 65: age 20 with
            // period "10" gives 30 and passes, while age 60 gives 70 and fails. Amounts of 1500
            // are also excluded.
            if (App.age < 18 || App.age + Convert.ToInt32(App.period) > 65 || App.amount_gender == "1500m" || App.amount_gender == "1500f")
            {
                model.CryticSum = "Не доступно";
            }
            else
            {
                db.CommandText = querytext("Critic");
                YourContract = db.ExecuteScalar<string>();

                App.Critic = Convert.ToInt32(YourContract);

                // Even after a successful lookup, only sums from 1 to 150000 are shown; zero or
                // larger values display as unavailable.
                if (App.Critic > 0 && App.Critic <= 150000) model.CryticSum = PrivoMex.Empty.Spaces(YourContract); else model.CryticSum = "Не доступно";


            }
            BindingContext = model;

            Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendView("Результат ризикових програм");
            Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Результат ризикових програм", 1);
        }
    }
}
