/*
 * Looks up a sum for the user's age and period in each of five program tables: Symphony, Maestro,
 * Virtuos, Bravo and BravoPlus. It then fills a result view model with each sum and its income.
 * One SQLite command is reused for every lookup: its two positional parameters are bound once, and
 * only its text changes per table. Each program has its own eligibility test, and a failed test
 * sets both display fields to the not-available marker without running a query. Raw sums and
 * incomes are also stored in static fields on App.
 */
using System;
using PrivoMex.ViewModel;
using SQLite;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class DepositProgramResultPage : ContentPage
    {
        /// <summary>
        /// The column named by App.amount_gender is quoted as an identifier and the table name is
        /// inserted as is, while age and period stay as ? parameters bound on the command.
        /// </summary>
        public string querytext(string q_table)
        {
            return string.Format(@"SELECT ""{0}"" FROM {1} WHERE Age = ? AND Period = ?", 
                App.amount_gender, q_table);
        }
        public DepositProgramResultPage ()
		{
            // Parameters bind in the order of the ? marks, age then period, and stay bound for
            // every query below.
            SQLiteCommand command = new SQLiteCommand(App.Database.DBClass_conn());
            command.Bind(Convert.ToString(App.age));
            command.Bind(App.period);
            string sum;
            // Each income figure is its sum multiplied by this coefficient and then rounded.
            double coeff = NumbersClass.Coefitient();
            // Age when the term ends; for example, age 40 with period 20 gives 60, which is within
            // the 75 limit.
            int ageAtEnd = Convert.ToInt32(App.period) + App.age;
            InitializeComponent ();

            DepositProgramResultPageViewModel model = new DepositProgramResultPageViewModel();

            // Symphony also requires an adult, so age 17 skips the query.
            if (App.age >= 18 && ageAtEnd <= 75 )
            {
                command.CommandText = querytext( "Symphony");
                sum = command.ExecuteScalar<string>();
            }
            else
            {
                sum = "Не доступно";
            }
            // The marker also serves as the sign that no query ran.
            if (sum != "Не доступно")
            {
                App.Symphony_dz = Math.Round(Convert.ToDouble(sum) * coeff);
                model.SymphonyIncome = Empty.Spaces(Math.Round(Convert.ToInt32(sum) * coeff).ToString());

                App.Symphony = Convert.ToInt32(sum);
                model.SymphonySum = Empty.Spaces(sum);
            }
            else
            {
                model.SymphonyIncome = "Не доступно";
                model.SymphonySum = "Не доступно";
            }
            
            
            // Maestro and Virtuos depend only on the age at the end of the term.
            if (ageAtEnd <= 75)
            {
                command.CommandText = querytext("Maestro");
                sum = command.ExecuteScalar<string>();

                App.Maestro = Convert.ToInt32(sum);
                App.Maestro_dz = Math.Round(Convert.ToDouble(sum) * coeff);
                model.MaestroSum = Empty.Spaces(App.Maestro.ToString());
                model.MaestroIncome = Empty.Spaces(App.Maestro_dz.ToString());
            }
            else
            {
                model.MaestroSum = "Не доступно";
                model.MaestroIncome = "Не доступно";
            }

            if (ageAtEnd <= 75)
            {
                command.CommandText = querytext( "Virtuos");
                sum = command.ExecuteScalar<string>();

                App.Virtuos = Convert.ToInt32(sum);
                App.Virtuos_dz = Math.Round(Convert.ToDouble(sum) * coeff);
                model.VirtuosSum = Empty.Spaces(App.Virtuos.ToString());
                model.VirtuosIncome = Empty.Spaces(App.Virtuos_dz.ToString());
            }
            else
            {
                model.VirtuosSum = "Не доступно";
                model.VirtuosIncome = "Не доступно";
            }

            // Bravo also requires an amount of at least 5000.
            if (App.amount >= 5000 && ageAtEnd <= 75)
            {
                command.CommandText = querytext( "Bravo");
                sum = command.ExecuteScalar<string>();
            }
            else
            {
                sum = "Не доступно";
            }
            if (sum != "Не доступно")
            {
                App.Bravo = Convert.ToInt32(sum);
                App.Bravo_dz = Math.Round(Convert.ToDouble(sum) * coeff);
                model.BravoSum = Empty.Spaces(App.Bravo.ToString());
                model.BravoIncome = Empty.Spaces(App.Bravo_dz.ToString());
            }
            else
            {
                model.BravoSum = "Не доступно";
                model.BravoIncome = "Не доступно";
            }
            // BravoPlus has its own window: age 65 to 75, a period of at most 15, and an end age
            // up to 85. Age 70 with period 10 ends at 80, so Bravo is unavailable but BravoPlus is
            // queried.
            if (App.amount >= 5000 && App.age >= 65 && App.age <= 75 && Convert.ToInt32(App.period) <= 15 && ageAtEnd <= 85)
            {
                command.CommandText = querytext( "BravoPlus");
                sum = command.ExecuteScalar<string>();
            }
            else
            {
                sum = "Не доступно";
            }
            if (sum != "Не доступно")
            {
                App.BravoPlus = Convert.ToInt32(sum);
                App.BravoPlus_dz = Math.Round(Convert.ToDouble(sum) * coeff);
                model.BravoPlusSum = Empty.Spaces(App.BravoPlus.ToString());
                model.BravoPlusIncome = Empty.Spaces(App.BravoPlus_dz.ToString());
            }
            else
            {
                model.BravoPlusSum = "Не доступно";
                model.BravoPlusIncome = "Не доступно";
            }

            // Bound only after all ten display fields are set.
            BindingContext = model;
        }
	}
}
