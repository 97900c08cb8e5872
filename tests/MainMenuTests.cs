/*
 * Checks the launch screen: the app name as title, the menu rows with 13 lines after the first, a
 * row opening its page, and the site row handing its address to the phone.
 */
using Android;
using Xunit;

namespace PrivoMex.Tests
{
    public class MainMenuTests : PhoneTest
    {
        [Fact]
        public void LaunchShowsTheMainMenuAndATappedItemOpensItsPage()
        {
            Assert.Equal(App.AppName, Title);
            Assert.Contains("- Калькулятор", Screen);
            Assert.Contains("- Сайт компанії", Screen);
            Assert.Equal(13, Phone.Screen().Split('\n').Length - 1);

            Tap("Адреса компанії");
            Assert.Equal("Адреса компанії", Title);
            Assert.Contains("[Показати на карті]", Screen);

            Phone.Back();
            Tap("Сайт компанії");
            Assert.Contains("opened https://www.insurer.example", Screen);
        }
    }
}
