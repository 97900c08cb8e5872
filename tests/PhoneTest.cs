/*
 * Gives each UI test a common start: an emptied personal folder, app service URLs built on one
 * shared local server, and a freshly launched app. Subclasses then drive the phone through the
 * Screen, Title and Tap helpers. Parallel runs are off because every test shares that server and
 * phone state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrivoMex.Tests
{
    /// <summary>
    /// Each test starts the app afresh on the phone, with an empty personal folder, its server
    /// addresses pointed at the server stand-in.
    /// </summary>
    public abstract class PhoneTest
    {
        /// <summary>
        /// Created on first use and then shared by every test in the run, listening on a port
        /// picked by FreePort.
        /// </summary>
        static readonly Lazy<Server.Server> server = new Lazy<Server.Server>(() => new Server.Server(FreePort()));

        protected static Server.Server Server => server.Value;

        protected PhoneTest() : this(Server.Address) { }

        protected PhoneTest(string address)
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Guards the recursive delete below: the folder must lie under the temp path, trimmed
            // of a trailing slash so both forms match.
            Assert.StartsWith(Path.GetTempPath().TrimEnd('/'), home);
            if (Directory.Exists(home)) Directory.Delete(home, true);
            Directory.CreateDirectory(home);

            // Each URL is the address plus a fixed path, set before Launch starts the app.
            App.NewsUrl = address + "/wp-json/";
            App.PushRegisterUrl = address + "/pnfw/register/";
            App.AccountServiceUrl = address + "/Service.asmx";
            Phone.Launch(typeof(Droid.MainActivity).Assembly);
        }

        protected static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        protected static string Screen => Phone.Screen();

        protected static string Title => Phone.CurrentPage().Title;

        protected static void Tap(params string[] texts)
        {
            foreach (var text in texts) Phone.Tap(text);
        }
    }
}
