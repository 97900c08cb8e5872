/*
 * Holds the app-wide shared state. This includes the calculator inputs that the result pages read
 * when they build their SQL queries, and the per-program results they write back. It also holds
 * colours, sizes, a lazily created database object and the root navigation captured when the app
 * starts. The constructor builds a NavigationPage around MainPage and stores its Navigation, so
 * code outside any page can push pages.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PrivoMex.Model;
using static PrivoMex.Model.DocumentsPageModel;
using static PrivoMex.Model.MainPageModel;
using PrivoMex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Share.Abstractions;

namespace PrivoMex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class App : Application
	{
		public static DannieContrakta DannieContrakta = new Model.DannieContrakta();

		/// <summary>
		/// Calculator inputs that the result pages read when building queries: amount_gender is
		/// inserted as a quoted column name, while age and period fill the WHERE clause, with
		/// period stored as a string and converted by the pages where needed.
		/// </summary>
		public static int age = 20;
		public static int amount = 3000;
		public static string amount_gender = "3000m";
		public static string period = "10";

		public static int ScreenWidth = 400;
		public static int ScreenHeight = 400;

		public static string AppName = "Мій Поліс mobile";
		public static int CellHeight = 75;

		public static Color CellColor = Color.FromRgb(80, 80, 80);
		public static int CellFontSize = 15;

		public static Color AppColor = Color.FromRgb(238, 96, 4);

		public static Color BarBackgroundColor = Color.White;
		public static Color BarTextColor = Color.Black;

		public static ShareColor BrowserTintColor = new ShareColor { A = 255, R = 255, G = 255, B = 255 };
		public static ShareColor BrowserBarBackgroundColor = new ShareColor { A = 255, R = 80, G = 80, B = 80 };

		public static bool OpenNewsPage = false;

		/// <summary>
		/// Program result slots; the result pages shown store the Talant sum in Talant and
		/// Talant_dz and the Critic sum in Critic.
		/// </summary>
		public static int Accord = 0;
		public static int Bravo = 0;
		public static int BravoPlus = 0;
		public static int Critic = 0;
		public static int Maestro = 0;
		public static int Symphony = 0;
		public static int Talant = 0;
		public static int Virtuos = 0;

		public static double Accord_dz = 0;
		public static double Bravo_dz = 0;
		public static double BravoPlus_dz = 0;
		public static double Critic_dz = 0;
		public static double Maestro_dz = 0;
		public static double Symphony_dz = 0;
		public static double Talant_dz = 0;
		public static double Virtuos_dz = 0;

		public interface ICopyFile
		{
			string CopyFile(string fileName);
		}

		public interface IOpenPdfDocument
		{
			void Open(string filePath, string fileName);
		}

		public interface IPrintDocument
		{
			void Print(string fileName);
		}

		public interface IScreenshot
		{
			Task Capture();
		}

		public interface IShareImage
		{
			Task ShareImage();
		}

		static DBClass database;

		/// <summary>
		/// Creates the DBClass on first access and returns the same instance afterwards.
		/// </summary>
		public static DBClass Database
		{
			get
			{
				database = database ?? new DBClass();
				return database;
			}
		}

		/// <summary>
		/// Taken from the root NavigationPage in the constructor; MainPage.OnAppearing pushes the
		/// news page through it.
		/// </summary>
		public static Xamarin.Forms.INavigation Navigation;

		public static Page MainNavigationPage;

		public static List<DocumentItem> documentsItems;

		public App(bool navigateToNews = false)
		{
			InitializeComponent();

			// OpenNewsPage is a one-shot flag: it is cleared here so a later App instance does not
			// open the news page again, and it forces navigateToNews to true even when the caller
			// passed false.
			if (OpenNewsPage)
			{
				OpenNewsPage = false;
				navigateToNews = true;
			}

			MainPage = new NavigationPage(new MainPage(navigateToNews))
			{
				BarBackgroundColor = BarBackgroundColor,
				BarTextColor = BarTextColor
			};

			Navigation = MainPage.Navigation;
			MainNavigationPage = MainPage;
		}

		/// <summary>
		/// Addresses of the insurer's servers: the news site, the push-token registration and the
		/// personal-account service. A run may point them at another server.
		/// </summary>
		public static string NewsUrl = "https://news.example/wp-json/";
		public static string PushRegisterUrl = "https://www.insurer.example/pnfw/register/";
		public static string AccountServiceUrl = "http://owa.insurer.example:8089/Service.asmx";

		public static string PayUserID;
		public static string PayAmount;
	}
}
