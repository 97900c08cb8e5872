/*
 * Checks the news list and articles served by the local server, registration of the phone's push
 * token with that server, and opening the news from a delivered notification. The second class
 * points the app at a free port where nothing listens, so the news page must stay empty rather
 * than fail.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android;
using Plugin.FirebasePushNotification;
using Xunit;

namespace PrivoMex.Tests
{
    public class NewsTests : PhoneTest
    {
        [Fact]
        public void NewsAreListedAndAnArticleOpens()
        {
            Tap("Новини");
            Assert.Contains("- Нова програма накопичувального страхування | 01.10.2026", Screen);
            Assert.Contains("- Оновлення мобільного застосунку | 03.12.2026", Screen);

            Tap("Графік роботи у святкові дні");
            Assert.Contains("Графік роботи у святкові дні\n02.11.2026", Screen.Replace("\r", ""));
            Assert.Contains("офіс працює з 10:00 до 15:00", Screen);
            // This article has featured media, so its image URL, built by the server from the
            // media file, is shown; the next article shows no image.
            Assert.Contains("(image " + Server.Address + "/wp-content/uploads/placeholder.png)", Screen);

            Phone.Back();
            Tap("Нова програма накопичувального страхування");
            Assert.Contains("Компанія пропонує нову програму", Screen);
            Assert.DoesNotContain("(image", Screen);
        }

        [Fact]
        public void TheIssuedPushTokenIsRegisteredWithTheServer()
        {
#pragma warning disable xUnit1031 // the phone's push client answers at once
            string token = CrossFirebasePushNotification.Current.GetTokenAsync().Result;
#pragma warning restore xUnit1031
            Assert.NotNull(token);
            // The registration can reach the server after the token is issued, so the list is
            // polled every 50 ms for up to 10 seconds.
            var clock = Stopwatch.StartNew();
            while (!Registered(token) && clock.ElapsedMilliseconds < 10000) Thread.Sleep(50);
            Assert.True(Registered(token));
        }

        static bool Registered(string token)
        {
            // The space after the token keeps a longer token with the same start from matching;
            // the lock matches the server's own.
            lock (Server.Registrations)
                return Server.Registrations.Any(r => r.StartsWith("os=Android token=" + token + " "));
        }

        [Fact]
        public void AnOpenedPushNotificationShowsTheNews()
        {
            Phone.Event(() => CrossFirebasePushNotification.Current.Deliver("Нова публікація"));
            Assert.Contains("(notification 1) General: Нова публікація", Screen);

            Phone.TapNotification(1);
            Assert.Equal("Новини", Title);
            Assert.Contains("- Графік роботи у святкові дні", Screen);
        }
    }

    public class NewsWithoutServerTests : PhoneTest
    {
        public NewsWithoutServerTests() : base("http://127.0.0.1:" + FreePort()) { }

        [Fact]
        public void TheNewsPageStaysEmpty()
        {
            Tap("Новини");
            Assert.Equal("== Новини ==", Screen);
        }
    }
}
