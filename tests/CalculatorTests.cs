/*
 * Checks the insurance calculators two ways: through the phone, by tapping rows and reading the
 * screen, and directly, by setting App's static inputs, building a result page and reading sums
 * from its view model. A programme whose rules the inputs break shows the text in NotAvailable, so
 * availability is checked by comparing with it. The deposit theory looks up its sum property by
 * name through reflection, so one method covers several programmes.
 */
using Android;
using PrivoMex.View;
using PrivoMex.ViewModel;
using Xunit;

namespace PrivoMex.Tests
{
    public class CalculatorTests : PhoneTest
    {
        const string NotAvailable = "Не доступно";

        [Fact]
        public void DepositCalculationShowsSumsFromTheRateTablesAndIncomes()
        {
            Tap("Калькулятор", "Накопичувальні програми");
            Phone.Type("Вік", "30");
            Phone.Pick("Стать", "Чоловіча");
            Phone.Pick("Страховий внесок", "5000");
            Phone.Pick("Строк, років", "20");
            Tap("Розрахувати");

            // Symphony "5000m" at age 30 for 20 years is 81000; the income is 81000 × 3.2564.
            Assert.Contains("Страхова сума: 81 000\nОчікуваний дохід: 263 769", Screen.Replace("\r", ""));
            // Amount and gender are kept as one key: 5000 with the male choice gives 5000m, the
            // same form Inputs builds.
            Assert.Equal("5000m", App.amount_gender);

            Tap("Симфонія", "ДОЖИТТЯ ЗАСТРАХОВАНОГО");
            Assert.Contains("100% гарантованої страхової суми", Screen);
            Phone.Back();
            Phone.Back();
            Tap("Зателефонувати");
            Assert.Contains("opened tel:0-800-00-00-00", Screen);
            Tap("Поділитися");
            Assert.Contains("share sheet ", Screen);
            Assert.EndsWith(".png", Screen);
        }

        [Fact]
        public void AnEmptyAgeShowsAnAlertAndOpensNothing()
        {
            Tap("Калькулятор", "Ризикові програми", "Розрахувати");
            Assert.Contains("alert Помилка", Screen);
            Assert.Equal("Калькулятор", Title);
        }

        [Fact]
        public void TheMajorTablePayoutsGrowWithThePremium()
        {
            Tap("Калькулятор", "Мажор");
            string table = Screen.Replace("\r", "");
            // Rows read premium, then three payouts; every column of the 20000 row is 4/3 of the
            // 15000 row, e.g. 1 934 617 × 4/3 ≈ 2 579 489.
            Assert.Contains("15 000\n300 000\n1 934 617\n55 616\n", table);
            Assert.Contains("20 000\n400 000\n2 579 489\n74 155\n", table);
        }

        /// <summary>
        /// These App fields are static and shared, so each case sets all four before its page is
        /// built; the m suffix means every case uses the male rates.
        /// </summary>
        static void Inputs(int age, int period, int amount)
        {
            App.age = age;
            App.period = period.ToString();
            App.amount = amount;
            App.amount_gender = amount + "m";
        }

        /// <summary>
        /// The cases sit on either side of each limit; for Maestro, age 50 plus 26 years gives 76,
        /// past the 75 limit.
        /// </summary>
        [Theory]
        [InlineData(17, 20, 5000, "SymphonySum", false)]    // Symphony only from 18
        [InlineData(18, 20, 5000, "SymphonySum", true)]
        [InlineData(50, 26, 5000, "MaestroSum", false)]     // age plus term over 75
        [InlineData(30, 20, 3000, "BravoSum", false)]       // Bravo from 5000
        [InlineData(70, 15, 5000, "BravoPlusSum", true)]    // Bravo Plus: 65 to 75, up to 15 years
        [InlineData(64, 10, 5000, "BravoPlusSum", false)]
        [InlineData(70, 16, 5000, "BravoPlusSum", false)]
        public void DepositProgrammesFollowTheirAvailabilityRules(int age, int period, int amount, string sum, bool available)
        {
            Inputs(age, period, amount);
            var model = (DepositProgramResultPageViewModel)new DepositProgramResultPage().BindingContext;
            Assert.Equal(available, (string)model.GetType().GetProperty(sum).GetValue(model) != NotAvailable);
        }

        /// <summary>
        /// In the second case, 40 plus 30 years gives 70, past the 65 limit.
        /// </summary>
        [Theory]
        [InlineData(30, 10, 1500, false)]    // not for the 1500 amount
        [InlineData(40, 30, 3000, false)]    // age plus term over 65
        [InlineData(18, 30, 20000, false)]   // a sum over 150000
        [InlineData(30, 10, 3000, true)]
        public void CriticFollowsItsRules(int age, int period, int amount, bool available)
        {
            Inputs(age, period, amount);
            var model = (RiskProgramResultPageViewModel)new RiskProgramResultPage().BindingContext;
            // Acord is expected in every case, so only Critic's availability varies.
            Assert.NotEqual(NotAvailable, model.AcordSum);
            Assert.Equal(available, model.CryticSum != NotAvailable);
        }

        [Theory]
        [InlineData(16, false)]
        [InlineData(30, true)]
        [InlineData(66, false)]
        public void TheChildProgrammeIsForAgesEighteenToSixtyFive(int age, bool available)
        {
            Inputs(age, 10, 3000);
            var model = (ChildProgramResultPageViewModel)new ChildProgramResultPage().BindingContext;
            Assert.Equal(available, model.TalantSum != NotAvailable);
        }

        [Theory]
        [InlineData("50", "50")]
        [InlineData("81000", "81 000")]
        [InlineData("263769", "263 769")]
        [InlineData("1234567", "1 234 567")]
        public void SumsAreSpacedByThousands(string sum, string spaced)
        {
            // Digits are expected in groups of three from the right, e.g. 263769 becomes 263 769,
            // while fewer than four digits stay as they are.
            Assert.Equal(spaced, Empty.Spaces(sum));
        }
    }
}
