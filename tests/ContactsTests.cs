/*
 * Checks that contact actions are handed to the phone: the call and mail links show as opened
 * addresses, while the site goes through the Share plugin's browser call. The map opens only once
 * location permission is granted.
 */
using Android;
using Xunit;

namespace PrivoMex.Tests
{
    public class ContactsTests : PhoneTest
    {
        [Fact]
        public void EachContactHandsItsAddressToThePhone()
        {
            Tap("Контакти", "Зателефонувати");
            Assert.Contains("opened tel:0-800-00-00-00", Screen);
            Tap("Написати лист");
            Assert.Contains("opened mailto:info@insurer.example", Screen);
            Tap("Сайт компанії");
            Assert.Contains("browser https://www.insurer.example", Screen);
        }

        [Fact]
        public void TheMapOpensWithTheOfficePinOnlyWhenLocationIsGranted()
        {
            // With LocationWhenInUse denied, the tap leaves the Contacts page in place; granting
            // it and tapping again opens the map centred on the office pin.
            Phone.Deny("LocationWhenInUse");
            Tap("Контакти", "Показати на карті");
            Assert.Equal("Контакти", Title);

            Phone.Allow("LocationWhenInUse");
            Tap("Показати на карті");
            Assert.Equal("Наш офіс на карті", Title);
            Assert.Contains("(map around 50.455748, 30.486019", Screen);
            Assert.Contains("(pin KD-Life офіс, м. Київ, вул. Прикладна, 1 at 50.455748, 30.486019)", Screen);
        }

        [Fact]
        public void InTroubleOpensTheFormsAndTheClaimReportPages()
        {
            Tap("Настав страховий випадок", "Форми заяв");
            Assert.Contains("browser https://www.insurer.example/formi-zajav/", Screen);
            Tap("Заявити про страховий випадок");
            Assert.Contains("browser https://www.insurer.example/zajaviti-pro-strahovij-vipadok/", Screen);
        }
    }
}
