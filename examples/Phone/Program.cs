// The start: the app on the phone's stand-in. Points the app's server addresses at the server
// stand-in, launches the app, prints the screen, then reads one action a line and prints the
// screen after each.
using System;
using System.Linq;
using Android;
using Plugin.FirebasePushNotification;

namespace PrivoMex.Phone
{
    public static class Program
    {
        const string Help = "tap TEXT | type FIELD TEXT | pick TITLE ITEM | back | yes | no | notification N | allow NAME | deny NAME | clock +DAYS | push TEXT | quit";

        public static void Main(string[] args)
        {
            // The first argument, if given, replaces the default server. Trailing slashes are cut
            // so each path joined below starts with a single slash.
            string server = (args.Length > 0 ? args[0] : "http://127.0.0.1:8089").TrimEnd('/');
            // All three addresses are set before Launch, so the app already has them when it
            // starts.
            App.NewsUrl = server + "/wp-json/";
            App.PushRegisterUrl = server + "/pnfw/register/";
            App.AccountServiceUrl = server + "/Service.asmx";

            Android.Phone.Launch(typeof(Droid.MainActivity).Assembly);
            Console.WriteLine(Android.Phone.Screen());
            Console.WriteLine("> " + Help);

            string line;
            // The loop ends at end of input, where ReadLine gives null, or at a line that reads
            // "quit" once trimmed.
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                // A failing action, such as an unmatched name or an unparseable number, prints its
                // message after "!" and the loop continues. The screen is printed after every line
                // either way.
                try
                {
                    Do(line.Trim());
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + e.Message);
                }
                Console.WriteLine(Android.Phone.Screen());
            }
        }

        static void Do(string line)
        {
            // The verb is everything before the first space, and rest is the trimmed remainder:
            // "pick Period 15" gives "pick" and "Period 15". An empty line gives an empty verb and
            // falls through to the help text.
            string verb = line.Split(' ')[0], rest = line.Substring(verb.Length).Trim();
            switch (verb)
            {
                case "tap": Android.Phone.Tap(rest); break;
                case "type": Split(rest, Android.Phone.Type); break;
                case "pick": Split(rest, Android.Phone.Pick); break;
                case "back": Android.Phone.Back(); break;
                case "yes": Android.Phone.Answer(true); break;
                case "no": Android.Phone.Answer(false); break;
                case "notification": Android.Phone.TapNotification(int.Parse(rest)); break;
                case "allow": Android.Phone.Allow(rest); break;
                case "deny": Android.Phone.Deny(rest); break;
                // "clock +2" and "clock 2" both advance the clock by two days, because the plus
                // sign is only stripped.
                case "clock": Android.Phone.AdvanceClock(double.Parse(rest.TrimStart('+'))); break;
                case "push": Android.Phone.Event(() => CrossFirebasePushNotification.Current.Deliver(rest)); break;
                default: Console.WriteLine("> " + Help); break;
            }
        }

        /// <summary>A name of several words, then a value: tries each split, shortest name first.</summary>
        static void Split(string rest, Action<string, string> action)
        {
            // For example, "Contract number 123" calls action("Contract", "number 123"), then
            // ("Contract number", "123"), then ("Contract number 123", "").
            var words = rest.Split(' ');
            for (int i = 1; i <= words.Length; i++)
            {
                try
                {
                    // Only an InvalidOperationException moves on to a longer name, and only while
                    // a longer one is left. From the last split, or for any other exception type,
                    // the exception leaves Split.
                    action(string.Join(" ", words.Take(i)), string.Join(" ", words.Skip(i)));
                    return;
                }
                catch (InvalidOperationException) when (i < words.Length)
                {
                }
            }
            throw new InvalidOperationException("Nothing matches: " + rest);
        }
    }
}
