/*
 * Checks payment reminders: each test signs in, opens the payment schedule, answers the reminder
 * dialog, and then inspects the phone's alarms, screen text and notifications. The first test
 * follows one reminder all the way to its overview page, while the others check a refusal, a
 * repeat visit and a fully paid schedule.
 */
using System;
using System.Linq;
using Android;
using Xunit;

namespace PrivoMex.Tests
{
    public class ReminderTests : PhoneTest
    {
        /// <summary>
        /// The contract, when given, is tapped before the schedule entry.
        /// </summary>
        static void OpenSchedule(string participant, string code, string phone, string contract = null)
        {
            AccountTests.SignIn(participant, code, phone);
            if (contract != null) Tap(contract);
            Tap("Графік платежів");
        }

        [Fact]
        public void AReminderComesAMonthBeforeTheFirstUnpaidPaymentAndOpensItsOverview()
        {
            OpenSchedule("123456", "067", "1234567");
            Assert.Contains("(dialog) Нагадування про платіж", Screen);
            Assert.Contains("- 2 | 15.03.2027 | 5000", Screen);

            Phone.Answer(true);
            // One month before the unpaid payment due 15.03.2027 shown above, at 10:00.
            var due = new DateTime(2027, 2, 15, 10, 0, 0);
            Assert.Equal(due, Phone.AlarmManager.Alarms.Single().Key);
            Assert.Contains("toast Ви отримаєте сповіщення про черговий платіж 15.02.2027 10:00:00", Screen);

            // Moves the clock in whole days until the alarm is due, so 10.2 days left becomes 11,
            // and a due time already reached still moves one day.
            Phone.AdvanceClock(Math.Max(1, Math.Ceiling((due - Phone.Now).TotalDays)));
            Assert.Contains("(notification 1) Нагадування про платіж: Шановний(а) Зразковий Іван Іванович!", Screen);

            Phone.TapNotification(1);
            Assert.Equal("Нагадування про платіж", Title);
            Assert.Contains("за договором 123456 у розмірі 5000 гривень до 15.03.2027", Screen);
        }

        [Fact]
        public void NoSchedulesNothingAndIsNotAskedAgain()
        {
            OpenSchedule("123456", "067", "1234567");
            Phone.Answer(false);
            Phone.Back();
            Tap("Графік платежів");
            Assert.DoesNotContain("(dialog)", Screen);
            Assert.Empty(Phone.AlarmManager.Alarms);
        }

        [Fact]
        public void AfterYesTheNextVisitSchedulesWithoutAsking()
        {
            OpenSchedule("123456", "067", "1234567");
            Phone.Answer(true);
            Phone.Back();
            Tap("Графік платежів");
            Assert.DoesNotContain("(dialog)", Screen);
            // Each accepted visit adds an alarm, so two visits leave two.
            Assert.Equal(2, Phone.AlarmManager.Alarms.Count);
        }

        [Fact]
        public void AFullyPaidScheduleSchedulesNothing()
        {
            OpenSchedule("654321", "050", "9876543", "654322");
            Phone.Answer(true);
            Assert.Empty(Phone.AlarmManager.Alarms);
            Assert.DoesNotContain("toast", Screen);
        }
    }
}
