/*
 * Drives login with a contract number, a phone number and a one-time SMS password. The phone is
 * held as a three-digit operator code plus a local part typed with dashes, and GetClearPhoneNumber
 * joins the two without dashes for the service. GetPasswordCommand requests the password and uses
 * CanRequestOTP to block new requests for 30 seconds after a successful call. AuthorizeCommand
 * logs in, stores the session in App.DannieContrakta, fetches the contracts and navigates to the
 * next page. On success it saves the contract number and phone to settings, and the constructor
 * reads them back on the next visit.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using PrivoMex.Model;
using PrivoMex.Model.Abstractions;
using PrivoMex.View.UserAccount;
using MVVMBase;
using MVVMBase.Commands;
using RestSharp;
using RestSharp.Serialization.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PrivoMex.ViewModel.UserAccount
{
    public class AccountAuthorizationPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Both services are resolved once in the constructor; GetPasswordCommand resolves the
        /// account service again on its own.
        /// </summary>
        private IUserAccountService userAccountService;
        private IUserSettingsService userSettingsService;
        private string phoneNumber;
        private string selectedPhoneCode;

        /// <summary>
        /// Takes the account and settings services, and fills the contract and phone saved at the
        /// last login back in.
        /// </summary>
        public AccountAuthorizationPageViewModel()
        {
            userAccountService = DependencyService.Get<IUserAccountService>();
            userSettingsService = DependencyService.Get<IUserSettingsService>();

            ContractNumber = userSettingsService.GetUserContractNumer();
            string savedPhone = userSettingsService.GetUserPhoneNumber();
            // The saved value is the code followed by the dashed number, so it is split after
            // three characters. For example, "050123-45-67" gives code "050" and number
            // "123-45-67".
            if (!string.IsNullOrEmpty(savedPhone) && savedPhone.Length > 3)
            {
                SelectedPhoneCode = savedPhone.Substring(0, 3);
                PhoneNumber = savedPhone.Substring(3);
            }
        }

        public string OTPassword { get; set; }

        public string ContractNumber { get; set; }
        /// <summary>
        /// Starts true so the first request is allowed; only GetPasswordCommand changes it.
        /// </summary>
        public bool CanRequestOTP { get; set; } = true;

        public string SelectedPhoneCode
        {
            get
            {

                // With nothing chosen yet, the first three-character entry of PhoneCodes ("050")
                // is shown.
                if (string.IsNullOrWhiteSpace(selectedPhoneCode))
                    return PhoneCodes.FirstOrDefault(arg => arg.Length == 3);
                else return selectedPhoneCode;
            }
            set
            {
                // Values that are not exactly three characters are rejected, and the change
                // notification makes the bound view revert to the kept code.
                if (value.Length == 3)
                    selectedPhoneCode = value;
                else
                    RaisePropertyChanged("SelectedPhoneCode");
            }
        }

        /// <summary>
        /// вычисляет телефон без тире
        /// </summary>
        private string GetClearPhoneNumber()
        {
            // Reads the property, so the code shown before any is picked counts too.
            if (SelectedPhoneCode.Length == 3)
            {
                // All dashes are removed: "050" + "123-45-67" gives "0501234567". If no number was
                // entered, Regex.Replace throws on null, and the commands' catch blocks turn that
                // into an alert.
                return SelectedPhoneCode + Regex.Replace(PhoneNumber, "-", "");
            }
            else
            {
                throw new Exception("Не вірний код оператора.");
            }
        }

        public string PhoneNumber
        {
            get
            {
                return phoneNumber;
            }
            set
            {
                // Inserts and removes dashes as the user types. At length 4, "1234" becomes
                // "123-4", and at length 7, "123-456" becomes "123-45-6". Backspacing to "123-"
                // ends in a dash, so the dash is dropped and "123" is left.
                if (value.Length == 4 || value.Length == 7)
                {
                    if (value.Last() != '-')
                        value = value.Insert(value.Length - 1, "-");
                    else
                        value = value.Remove(value.Length - 1, 1);
                }

                phoneNumber = value;
                // Raised on every set, so the entry shows the reformatted text, not the raw
                // keystrokes.
                RaisePropertyChanged("PhoneNumber");
            }
        }

        /// <summary>
        /// Ukraine's mobile operator codes.
        /// </summary>
        public List<string> PhoneCodes { get; set; } = new List<string> { "050", "063", "066", "067", "068", "073", "093", "095", "096", "097", "098", "099" };

        public MvvmCommand GetPasswordCommand
        {
            get
            {
                Action<object> execute = o =>
                {
                    try
                    {
                        // While a request is blocked, the user only gets a toast asking them to
                        // wait.
                        if (CanRequestOTP)
                        {
                            CanRequestOTP = false;
                            RaisePropertyChanged("CanRequestOTP");
                            UserDialogs.Instance.Toast("Запит на отримання паролю відправлено!");
                            UserDialogs.Instance.ShowLoading("Завантаження");
                            IUserAccountService service = DependencyService.Get<IUserAccountService>();
                            // Only an exception leads to the failure branch, which re-enables the
                            // request at once.
                            bool result = service.GetPassword(ContractNumber, GetClearPhoneNumber());
                            UserDialogs.Instance.HideLoading();
                            // Scheduled only after a successful call; a failed call re-enables
                            // the request at once (see catch).
                            Task.Delay(30 * 1000).ContinueWith(r => { CanRequestOTP = true; RaisePropertyChanged("CanRequestOTP");});

                        }
                        else
                        UserDialogs.Instance.Toast("Пароль відправлено. Будь ласка, зачекайте.");
                    }
                    catch (Exception ex)
                    {
                        // Hides the loader left open by the failed call and re-enables the button
                        // immediately, with no 30-second wait.
                        UserDialogs.Instance.HideLoading();
                        CanRequestOTP = true;
                        RaisePropertyChanged("CanRequestOTP");
                        UserDialogs.Instance.Alert("Помилка при запиту паролю", "Помилка");
                    }
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }

        public MvvmCommand AuthorizeCommand
        {
            get
            {
                Action<object> execute = o =>
                {
                    try
                    {
                        // Checked before any network call, so an empty password never reaches the
                        // service.
                        if (string.IsNullOrWhiteSpace(OTPassword))
                        {
                            UserDialogs.Instance.Alert("Будь ласка, введіть пароль з СМС", "Помилка");
                            return;
                        }

                        UserDialogs.Instance.ShowLoading("Завантаження");

                        bool result = userAccountService.Login(ContractNumber, OTPassword);

                        // The session data is set before the contract list is fetched, and the
                        // base and current contract numbers both start as the entered one.
                        // GetClearPhoneNumber can throw here, which ends in the login error alert.
                        App.DannieContrakta = new DannieContrakta()
                        {
                            NomerContrakta = ContractNumber,
                            NomerPotochnogoContrakta = ContractNumber,
                            NomerTelefona = GetClearPhoneNumber(),
                            ParolSessii = OTPassword
                        };

                        List<Contract> res = userAccountService.GetContractsList(ContractNumber, OTPassword);
                        // With exactly one contract, its master data is loaded and the program
                        // menu opens directly. Zero or several contracts go to the selection page
                        // with the list.
                        if (res.Count == 1)
                        {                            
                            UserAccountDataModel data = userAccountService.GetMasterData(ContractNumber, OTPassword, ContractNumber);
                            App.Navigation.PushAsync(new ProgramMenuPage(data));
                        }
                        else
                        {
                            App.Navigation.PushAsync(new AccountProgramsPage(res));
                        }

                        // Settings are saved only after every earlier step succeeded. The phone is
                        // stored with its dashes, which is the form the constructor splits.
                        userSettingsService.SetUserContractNumber(ContractNumber);
                        userSettingsService.SetUserPhoneNumber(SelectedPhoneCode + PhoneNumber);

                        UserDialogs.Instance.HideLoading();
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the sequence gives the same message asking the user to
                        // check the login and password.
                        UserDialogs.Instance.Alert("Помилка при авторизації. Будь ласка, перевірте логін та пароль.", "Помилка");
                    }
                    finally
                    {
                        UserDialogs.Instance.HideLoading();
                    }
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }
    }
}
