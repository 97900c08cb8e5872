// Stand-in of the insurer's servers on 127.0.0.1: the news site (WordPress REST API), the push-token
// registration, and the personal-account SOAP service. Data comes from the JSON files in Data/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrivoMex.Model;

namespace PrivoMex.Server
{
    public class Server : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        readonly HttpListener listener = new HttpListener();
        readonly Random random = new Random();
        readonly string dataFolder;
        readonly JObject news;
        readonly List<Participant> participants;

        /// <summary>Push registrations received, as "os=… token=… email=…".</summary>
        public List<string> Registrations { get; } = new List<string>();

        /// <summary>The one-time password last sent to each contract's participant.</summary>
        public Dictionary<string, string> Passwords { get; } = new Dictionary<string, string>();

        public string Address { get; }

        public Server(int port)
        {
            dataFolder = Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "Data");
            news = JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "news.json")));
            participants = JsonConvert.DeserializeObject<List<Participant>>(File.ReadAllText(Path.Combine(dataFolder, "accounts.json")));
            Address = $"http://127.0.0.1:{port}";
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public static void Main(string[] args)
        {
            using (var server = new Server(args.Length > 0 ? int.Parse(args[0]) : 8089))
            {
                Console.WriteLine("Listening on " + server.Address);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        public void Dispose() => listener.Close();

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return; // closed
            }
            try
            {
                Handle(context.Request, context.Response);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }

        void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string[] parts = path.Split('/');

            // Unlike WordPress, which pages post lists (ten per page by default) and reads query
            // options, this stub ignores the query string and returns every post in news.json. A
            // media item carries only id and a source_url built from its file name, where
            // WordPress sends many more fields.
            if (path == "/wp-json/wp/v2/posts")
                Json(response, news["posts"]);
            else if (path.StartsWith("/wp-json/wp/v2/posts/"))
                Json(response, news["posts"].FirstOrDefault(p => (string)p["id"] == parts.Last()));
            else if (path.StartsWith("/wp-json/wp/v2/media/"))
                Json(response, news["media"].Where(m => (string)m["id"] == parts.Last())
                    .Select(m => new JObject { ["id"] = m["id"], ["source_url"] = Address + "/wp-content/uploads/" + m["file"] }).FirstOrDefault());
            else if (path.StartsWith("/wp-content/uploads/") && File.Exists(Path.Combine(dataFolder, parts.Last())))
                Send(response, "image/png", File.ReadAllBytes(Path.Combine(dataFolder, parts.Last())));
            else if (path == "/pnfw/register" && request.HttpMethod == "POST")
                Register(HttpUtility.ParseQueryString(body), response);
            else if (path == "/Service.asmx" && request.HttpMethod == "POST")
                Account(XDocument.Parse(body), response);
            else
                response.StatusCode = 404;
        }

        /// <summary>
        /// A missing post or media item gets a bare 404 with no body, where WordPress answers with
        /// a JSON error object.
        /// </summary>
        static void Json(HttpListenerResponse response, JToken value)
        {
            if (value == null)
                response.StatusCode = 404;
            else
                Send(response, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(value.ToString()));
        }

        static void Send(HttpListenerResponse response, string type, byte[] content)
        {
            response.ContentType = type;
            response.OutputStream.Write(content, 0, content.Length);
        }

        void Register(System.Collections.Specialized.NameValueCollection form, HttpListenerResponse response)
        {
            string registration = $"os={form["os"]} token={form["token"]} email={form["email"]}";
            lock (Registrations) Registrations.Add(registration);
            Console.WriteLine("Push registration: " + registration);
            Send(response, "application/json", Encoding.UTF8.GetBytes("{\"error\":false}"));
        }

        // ---- the personal-account service (SOAP 1.1) ----

        void Account(XDocument envelope, HttpListenerResponse response)
        {
            var operation = envelope.Root.Element(Soap + "Body").Elements().First();
            string Arg(string name) => (string)operation.Element(Tempuri + name);
            string answer;
            try
            {
                answer = Ok(Operation(operation.Name.LocalName, Arg("contractNumber"), Arg("phoneNumber"), Arg("password"), Arg("masterContractNumber")));
            }
            catch (Exception e)
            {
                answer = JsonConvert.SerializeObject(new ServiceResponseModel { Status = "ERROR", Result = e.Message });
            }
            var reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Tempuri + operation.Name.LocalName + "Response",
                    new XElement(Tempuri + operation.Name.LocalName + "Result", answer)))));
            Send(response, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(reply.ToString()));
        }

        static string Ok(object result) =>
            JsonConvert.SerializeObject(new ServiceResponseModel { Status = "OK", Result = result as string ?? JsonConvert.SerializeObject(result) });

        object Operation(string name, string contract, string phone, string password, string master)
        {
            var participant = participants.FirstOrDefault(p => p.ContractNumber == contract)
                ?? throw new Exception("Договір не знайдено");
            if (name == "GetPassword")
            {
                if (participant.PhoneNumber != phone)
                    throw new Exception("Телефон не відповідає договору");
                string otp = random.Next(100000, 1000000).ToString();
                lock (Passwords) Passwords[contract] = otp;
                Console.WriteLine($"SMS to {phone}: Ваш пароль: {otp}");
                return "";
            }
            lock (Passwords)
                if (password == null || !Passwords.TryGetValue(contract, out var sent) || sent != password)
                    throw new Exception("Невірний пароль");
            switch (name)
            {
                case "Login": return "true";
                case "GetListContractNumbers": return participant.Contracts.Select(c => new Contract { Nomer = c.Nomer, Status = c.Status });
                case "GetMasterData": return (participant.Contracts.FirstOrDefault(c => c.Nomer == master) ?? throw new Exception("Договір не знайдено")).Data;
                default: throw new Exception("Невідома операція " + name);
            }
        }

        class Participant
        {
            public string ContractNumber { get; set; }
            public string PhoneNumber { get; set; }
            public List<ParticipantContract> Contracts { get; set; }
        }

        class ParticipantContract
        {
            public string Nomer { get; set; }
            public string Status { get; set; }
            public UserAccountDataModel Data { get; set; }
        }
    }
}
