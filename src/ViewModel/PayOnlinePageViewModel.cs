/*
 * Holds the contract number and amount the page binds to. PayCommand checks both, copies them into
 * App's static payment fields and sets PaymentPage to the payment address with both values as
 * query parameters. Setting PaymentPage raises PropertyChanged, so a bound web view loads the new
 * address. NavigatingCommand and NavigatedCommand show and hide the loading indicator around each
 * load.
 */
using System;
using Acr.UserDialogs;
using MVVMBase;
using MVVMBase.Commands;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    /// <summary>
    /// Online payment: the insurer's payment page for the contract and sum, in the page's web view.
    /// </summary>
    public class PayOnlinePageViewModel : BaseViewModel
    {
        private WebViewSource paymentPage;

        /// <summary>
        /// Either value may be null or empty here; only PayCommand checks them.
        /// </summary>
        public PayOnlinePageViewModel(string contractNumber, string payAmount)
        {
            ContractNumber = contractNumber;
            PayAmount = payAmount;
        }

        public string ContractNumber { get; set; }
        public string PayAmount { get; set; }

        public WebViewSource PaymentPage
        {
            get => this.paymentPage;
            set
            {
                this.paymentPage = value;

                OnPropertyChanged(() => PaymentPage);
            }
        }

        public MvvmCommand PayCommand => new MvvmCommand(executedParam =>
        {
            // Whitespace-only input counts as missing. The user gets an alert, and neither App's
            // fields nor PaymentPage change.
            if (string.IsNullOrWhiteSpace(ContractNumber) || string.IsNullOrWhiteSpace(PayAmount))
            {
                UserDialogs.Instance.Alert("Будь ласка, введіть номер договору та суму", "Помилка");
                return;
            }

            // Written only after both values pass the check.
            App.PayUserID = ContractNumber;
            App.PayAmount = PayAmount;
            // Both values are escaped as URI data, so an amount typed as "1 500" is sent as
            // "1%20500".
            PaymentPage = new UrlWebViewSource
            {
                Url = "https://www.insurer.example/oplata/?contract=" + Uri.EscapeDataString(ContractNumber) + "&amount=" + Uri.EscapeDataString(PayAmount)
            };
        }, canExecutedParam => true);

        /// <summary>
        /// The indicator stays visible until NavigatedCommand runs, so the two commands must be
        /// invoked as a pair.
        /// </summary>
        public MvvmCommand NavigatingCommand => new MvvmCommand(
            executedParam => UserDialogs.Instance.ShowLoading("Завантаження"),
            canExecutedParam => true);

        public MvvmCommand NavigatedCommand => new MvvmCommand(
            executedParam => UserDialogs.Instance.HideLoading(),
            canExecutedParam => true);
    }
}
