/*
 * Drives the personal-account screens on the phone and checks them against the local server.
 * RequestPassword fills in the contract, operator code and phone fields and asks for the SMS
 * password. The server stores the one-time password it generates in Passwords, so LogIn can type
 * exactly the value that was sent. SignIn chains both steps and is also used by the payment tests,
 * and failures are checked by the alert text shown.
 */
using Android;
using Xunit;

namespace PrivoMex.Tests
{
    public class AccountTests : PhoneTest
    {
        static void RequestPassword(string contract, string code, string phone)
        {
            Tap("Особистий кабінет");
            Phone.Type("Номер договору", contract);
            Phone.Pick("Код оператора", code);
            Phone.Type("Номер телефону", phone);
            Tap("Отримати пароль");
        }

        static void LogIn(string password)
        {
            Phone.Type("Пароль з СМС", password);
            Tap("Увійти");
        }

        /// <summary>Requests the password and logs in with the one the server sent.</summary>
        internal static void SignIn(string contract, string code, string phone)
        {
            RequestPassword(contract, code, phone);
            // The key exists only if the server accepted the contract and phone; otherwise this
            // indexer throws KeyNotFoundException.
            LogIn(Server.Passwords[contract]);
        }

        [Fact]
        public void APasswordFromTheSmsOpensTheContractAndItsPages()
        {
            RequestPassword("123456", "067", "1234567");
            Assert.Contains("toast Запит на отримання паролю відправлено!", Screen);
            Assert.Contains("[Отримати пароль] (disabled)", Screen);

            LogIn(Server.Passwords["123456"]);
            Assert.Equal("123456", Title);

            Tap("Страхувальник");
            Assert.Contains("ПІБ: Зразковий Іван Іванович", Screen);
            Assert.Contains("Телефон: 0671234567", Screen);
            Phone.Back();
            Tap("Умови договору");
            Assert.Contains("Страховий продукт: Симфонія", Screen);
            Assert.Contains("Страховий платіж: 5000", Screen);
        }

        [Fact]
        public void AWrongPasswordShowsTheLoginAlert()
        {
            RequestPassword("123456", "067", "1234567");
            // Types a six-digit value that cannot match: 000000, or 111111 if the server happened
            // to send 000000.
            LogIn("000000" == Server.Passwords["123456"] ? "111111" : "000000");
            Assert.Contains("alert Помилка: Помилка при авторизації", Screen);
            Assert.Equal("Особистий кабінет", Title);
        }

        [Fact]
        public void AParticipantWithTwoContractsChoosesOne()
        {
            SignIn("654321", "050", "9876543");
            Assert.Contains("- 654321 | Діючий", Screen);
            Assert.Contains("- 654322 | Діючий", Screen);

            Tap("654322");
            Assert.Equal("654322", Title);
            Tap("Умови договору");
            Assert.Contains("Страховий продукт: Талант", Screen);
        }

        /// <summary>
        /// First case: a contract the server doesn't know. Second case: a known contract whose
        /// operator code 050 makes the phone differ.
        /// </summary>
        [Theory]
        [InlineData("999999", "067", "1234567")]
        [InlineData("123456", "050", "1234567")]
        public void AnUnknownContractOrPhoneShowsThePasswordAlert(string contract, string code, string phone)
        {
            RequestPassword(contract, code, phone);
            Assert.Contains("alert Помилка: Помилка при запиту паролю", Screen);

            // Dropping the stored password first lets the final check prove that this second,
            // matching request reached the server.
            lock (Server.Passwords) Server.Passwords.Remove("123456");
            Phone.Type("Номер договору", "123456");
            Phone.Pick("Код оператора", "067");
            Phone.Type("Номер телефону", "1234567");
            Tap("Отримати пароль");
            Assert.True(Server.Passwords.ContainsKey("123456"));
        }

        [Fact]
        public void TheNextLoginScreenIsFilledFromTheSavedSettings()
        {
            SignIn("123456", "067", "1234567");

            // A relaunch starts again from the main menu, so the filled fields come from saved
            // settings; the phone appears grouped as 123-45-67.
            Phone.Launch(typeof(Droid.MainActivity).Assembly);
            Tap("Особистий кабінет");
            Assert.Contains("<Номер договору: 123456>", Screen);
            Assert.Contains("<Код оператора: 067>", Screen);
            Assert.Contains("<Номер телефону: 123-45-67>", Screen);
        }
    }
}
