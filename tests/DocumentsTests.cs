/*
 * Checks that tapping a form or booklet copies its PDF into the personal folder and shows that
 * copy in a web view. With storage denied, no copy is made and the row can be tapped again.
 */
using System;
using System.IO;
using Android;
using Xunit;

namespace PrivoMex.Tests
{
    public class DocumentsTests : PhoneTest
    {
        /// <summary>
        /// Path in the user's Personal special folder where the copied PDF is expected.
        /// </summary>
        static string Copied(string name) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name);

        [Fact]
        public void ATappedFormIsCopiedAndShown()
        {
            Tap("Форми заяв");
            Assert.Contains("- Заява на зміну даних договору", Screen);

            Tap("Заява на страхову виплату");
            Assert.True(File.Exists(Copied("zajava_na_vyplatu.pdf")));
            Assert.Contains("(web " + Copied("zajava_na_vyplatu.pdf") + ")", Screen);
        }

        [Fact]
        public void WithStorageDeniedNothingOpensAndTheRowCanBeTappedAgain()
        {
            Phone.Deny("Storage");
            Tap("Буклети", "Ризикові програми");
            Assert.Equal("Буклети", Title);
            Assert.False(File.Exists(Copied("buklet_ryzykovi.pdf")));

            Phone.Allow("Storage");
            Tap("Ризикові програми");
            Assert.Contains("(web " + Copied("buklet_ryzykovi.pdf") + ")", Screen);
        }
    }
}
