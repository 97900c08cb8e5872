using System;
using PrivoMex.ViewModel;
using SQLite;
using Xamarin.Forms;

namespace PrivoMex.View
{
    public partial class DepositProgramResultPage : ContentPage
    {
        /// <summary>
        /// Selects column App.amount_gender, quoted as an identifier, from table q_table; the
        /// placeholders take Age, then Period.
        /// </summary>
        public string querytext(string q_table)
        {
            return string.Format(@"SELECT ""{0}"" FROM {1} WHERE Age = ? AND Period = ?", 
                App.amount_gender, q_table);
        }
        public DepositProgramResultPage ()
		{
            SQLiteCommand comand = new SQLiteCommand(App.Database.DBClass_conn());
            // Bound once and reused for every query below; the binding order must match Age, then
            // Period.
            comand.Bind(Convert.ToString(App.age));
            comand.Bind(Convert.ToString(App.period));
            string pol;
            double kof = NumbersClass.Coefitient();
            // Age plus term, e.g. age 40 with a 20-year term gives 60.
            int tick = Convert.ToInt32(App.period) + Convert.ToInt32(App.age);
            InitializeComponent ();

            DepositProgramResultPageViewModel model = new DepositProgramResultPageViewModel();

            // Symphony needs an adult and an age plus term of at most 75.
            if (App.age >= 18 && tick <= 75 )
            {
                comand.CommandText = querytext( "Symphony");
                pol = comand.ExecuteScalar<string>();
            }
            else
            {
                pol = "Не доступно";
            }
            // The "Не доступно" text doubles as the not-offered marker for these branches.
            if (pol != "Не доступно")
            {
                // Income is the table value times the coefficient, rounded: 1000 × 1.25 gives
                // 1250.
                App.Symphony_dz = Math.Round(Convert.ToDouble(pol) * kof);
                model.SymphonyIncome = Empty.Spaces(Math.Round(Convert.ToInt32(pol) * kof).ToString());

                App.Symphony = Convert.ToInt32(pol);
                model.SymphonySum = Empty.Spaces(pol);
            }
            else
            {
                model.SymphonyIncome = "Не доступно";
                model.SymphonySum = "Не доступно";
            }
            
            
            // Maestro and Virtuos have no minimum age, only the 75 limit.
            if (tick <= 75)
            {
                comand.CommandText = querytext("Maestro");
                pol = comand.ExecuteScalar<string>();

                // Convert turns a null result into 0.
                App.Maestro = Convert.ToInt32(pol);
                App.Maestro_dz = Math.Round(Convert.ToDouble(pol) * kof);
                model.MaestroSum = Empty.Spaces(App.Maestro.ToString());
                model.MaestroIncome = Empty.Spaces(App.Maestro_dz.ToString());
            }
            else
            {
                model.MaestroSum = "Не доступно";
                model.MaestroIncome = "Не доступно";
            }

            if (tick <= 75)
            {
                comand.CommandText = querytext( "Virtuos");
                pol = comand.ExecuteScalar<string>();

                App.Virtuos = Convert.ToInt32(pol);
                App.Virtuos_dz = Math.Round(Convert.ToDouble(pol) * kof);
                model.VirtuosSum = Empty.Spaces(App.Virtuos.ToString());
                model.VirtuosIncome = Empty.Spaces(App.Virtuos_dz.ToString());
            }
            else
            {
                model.VirtuosSum = "Не доступно";
                model.VirtuosIncome = "Не доступно";
            }

            // Bravo also requires an amount of at least 5000.
            if (App.amount >= 5000 && tick <= 75)
            {
                comand.CommandText = querytext( "Bravo");
                pol = comand.ExecuteScalar<string>();
            }
            else
            {
                pol = "Не доступно";
            }
            if (pol != "Не доступно")
            {
                App.Bravo = Convert.ToInt32(pol);
                App.Bravo_dz = Math.Round(Convert.ToDouble(pol) * kof);
                model.BravoSum = Empty.Spaces(App.Bravo.ToString());
                model.BravoIncome = Empty.Spaces(App.Bravo_dz.ToString());
            }
            else
            {
                model.BravoSum = "Не доступно";
                model.BravoIncome = "Не доступно";
            }
            // Only ages 65 to 75, terms up to 15 and age plus term up to 85; age 70 with 15 years
            // just passes.
            if (App.amount >= 5000 && App.age >= 65 && App.age <= 75 && Convert.ToInt32(App.period) <= 15 && tick <= 85)
            {
                comand.CommandText = querytext( "BravoPlus");
                pol = comand.ExecuteScalar<string>();
            }
            else
            {
                pol = "Не доступно";
            }
            if (pol != "Не доступно")
            {
                App.BravoPlus = Convert.ToInt32(pol);
                App.BravoPlus_dz = Math.Round(Convert.ToDouble(pol) * kof);
                model.BravoPlusSum = Empty.Spaces(App.BravoPlus.ToString());
                model.BravoPlusIncome = Empty.Spaces(App.BravoPlus_dz.ToString());
            }
            else
            {
                model.BravoPlusSum = "Не доступно";
                model.BravoPlusIncome = "Не доступно";
            }

            // The context is assigned only after every field is filled.
            BindingContext = model;
        }
	}
}
