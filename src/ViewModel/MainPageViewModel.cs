/*
 * Holds the main menu list and the screen orientation the page binds to.
 */
using System.Collections.Generic;
using PrivoMex.Model.Enum;
using PrivoMex.View;
using PrivoMex.View.UserAccount;
using MVVMBase;
using static PrivoMex.Model.MainPageModel;

namespace PrivoMex.ViewModel
{
    /// <summary>
    /// The main menu. Its pages are made once, with the menu, and pushed again on every tap.
    /// </summary>
    public class MainPageViewModel : BaseViewModel
    {
        private ScreenOrientation orientation;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public ScreenOrientation Orientation
        {
            get => this.orientation;
            set
            {
                this.orientation = value;

                OnPropertyChanged(() => Orientation);
            }
        }

        /// <summary>
        /// Every page is constructed together with this view model, so building the menu builds all
        /// twelve pages at once. Each page instance, with its fields, is kept between visits. The
        /// last entry carries a Url and no Page, so whatever handles taps must open the Url for it.
        /// </summary>
        public List<MenuItem> MenuItems { get; } = new List<MenuItem>
        {
            new MenuItem { Text = "Калькулятор", Page = new CalculatorSelectionPage() },
            new MenuItem { Text = "Особистий кабінет", Page = new AccountAuthorizationPage() },
            new MenuItem { Text = "Сплатити страховий внесок", Page = new PaymentMethodSelectPage() },
            new MenuItem { Text = "Настав страховий випадок", Page = new InTroublePage() },
            new MenuItem { Text = "Форми заяв", Page = new DocumentsPage() },
            new MenuItem { Text = "Буклети", Page = new BookletsPage() },
            new MenuItem { Text = "Новини", Page = new NewsPage() },
            new MenuItem { Text = "Програма лояльності", Page = new LoyaltyPage() },
            new MenuItem { Text = "Контакти", Page = new ContactsPage() },
            new MenuItem { Text = "Адреса компанії", Page = new adress() },
            new MenuItem { Text = "Технічна підтримка", Page = new FeedbackPage() },
            new MenuItem { Text = "Про програму", Page = new AboutPage() },
            new MenuItem { Text = "Сайт компанії", Url = "https://www.insurer.example" },
        };
    }
}
