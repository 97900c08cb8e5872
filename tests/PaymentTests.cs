/*
 * Checks the payment pages. The online form builds the payment page address from the contract
 * number and sum and keeps both in App's PayUserID and PayAmount. A contract opened after sign-in
 * pre-fills the form.
 */
using Android;
using Xunit;

namespace PrivoMex.Tests
{
    public class PaymentTests : PhoneTest
    {
        [Fact]
        public void OnlinePaymentOpensThePaymentPageForTheContractAndSum()
        {
            Tap("Сплатити страховий внесок", "Онлайн оплата");
            Phone.Type("Номер договору", "123456");
            Phone.Type("Сума", "1500");
            Tap("Сплатити");

            Assert.Contains("(web https://www.insurer.example/oplata/?contract=123456&amount=1500)", Screen);
            Assert.Equal("123456", App.PayUserID);
            Assert.Equal("1500", App.PayAmount);

            Phone.Back();
            Tap("Оплата за реквізитами");
            Assert.Contains("IBAN: UA", Screen);
        }

        [Fact]
        public void AnEmptySumShowsAnAlertAndOpensNothing()
        {
            Tap("Сплатити страховий внесок", "Онлайн оплата");
            Phone.Type("Номер договору", "123456");
            Tap("Сплатити");
            Assert.Contains("alert Помилка", Screen);
            // After the alert, the web view is still shown, but with an empty address.
            Assert.Contains("(web )", Screen);
        }

        [Fact]
        public void FromAContractThePaymentComesFilledWithItsFirstUnpaidSum()
        {
            AccountTests.SignIn("654321", "050", "9876543");
            Tap("654321", "Сплатити онлайн");
            Assert.Contains("<Номер договору: 654321>", Screen);
            Assert.Contains("<Сума: 3000>", Screen);

            Phone.Back();
            Phone.Back();
            Tap("654322", "Сплатити онлайн");
            Assert.Equal("Онлайн оплата", Title);
            Assert.Contains("<Номер договору: 654322>", Screen);
            // For 654322 the number is still filled in, but the sum field is expected empty.
            Assert.Contains("<Сума: >", Screen);
        }
    }
}
