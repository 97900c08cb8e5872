/*
 * Shows a contract's payment schedule and offers a local reminder one month before the next unpaid
 * payment. The constructor numbers the schedule entries in place.
 * ProposePaymentNotificationCommand looks up a yes/no choice stored per contract in
 * Application.Current.Properties. If the stored choice is true, it schedules the reminder; if
 * false, it does nothing; if there is none, it asks the user. SheduleLocalNotification picks the
 * first unpaid entry and sets the reminder for 10:00, one month before its date. On iOS it uses
 * CrossLocalNotifications and elsewhere INotificationManager, and errors in either path are
 * swallowed.
 */
using Acr.UserDialogs;
using PrivoMex.Cells;
using PrivoMex.Constants;
using PrivoMex.Model;
using PrivoMex.Model.Abstractions;
using PrivoMex.View.UserAccount;
using MVVMBase;
using MVVMBase.Commands;
using Plugin.LocalNotifications;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramPaymentsPageViewModel : BaseViewModel
    {
        private UserAccountDataModel ContractData { get; set; }
        private readonly INotificationManager notificationManager = DependencyService.Get<INotificationManager>();
        public DataTemplate ItemsTemplate { get; set; } = new DataTemplate(typeof(PaymentCell));


        public ProgramPaymentsPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
                        
            ContractData.GrafikPlategey.ForEach(r => {
                // Writes 1-based positions into the shared schedule objects, so three entries
                // become "1", "2" and "3" for every view of the same data.
                r.Nomer = (ContractData.GrafikPlategey.IndexOf(r) + 1).ToString();
            });

            RaisePropertyChanged("ContractData");
        }

        /// <summary>
        /// Reads the live schedule list, so it includes the numbers set by the constructor.
        /// </summary>
        public List<GrafikPlategey> ItemsSource { get => ContractData.GrafikPlategey; }

        public MvvmCommand ProposePaymentNotificationCommand {
            get {
                Action<object> execute = o =>
                {
                    try
                    {                        
                        // The key is the setting constant followed by the current contract number,
                        // so each contract keeps its own answer.
                        if (Application.Current.Properties.ContainsKey(AppConstants.ShowPaymentNotification + App.DannieContrakta.NomerPotochnogoContrakta))
                        {
                            // The stored value is the bool added by the confirm callback.
                            if ((bool)Application.Current.Properties[AppConstants.ShowPaymentNotification + App.DannieContrakta.NomerPotochnogoContrakta])
                                this.SheduleLocalNotification();
                        }
                        else
                        {
                            var c = new ConfirmConfig
                            {
                                Title = "Нагадування про платіж",
                                Message = "Чи бажаєте ви отримати нагадування за місяць до чергового платежу за даним договором?",
                                OkText = "Так",
                                CancelText = "Ні",
                                OnAction = async (res) => {
                                    // If the user agrees, system permission is requested before
                                    // anything is scheduled or recorded.
                                    if (res)
                                    {
                                        // Authorization denied records nothing, so the next use
                                        // asks again.
                                        if (await notificationManager.RequestAuthorization())
                                            this.SheduleLocalNotification();
                                        else
                                            return;
                                    }

                                    // A "no" is also recorded, so the prompt does not appear again
                                    // for this contract.
                                    Application.Current.Properties.Add(AppConstants.ShowPaymentNotification + App.DannieContrakta.NomerPotochnogoContrakta, res);
                                },
                            };

                            UserDialogs.Instance.Confirm(c);
                        }
                    }
                    catch (Exception)
                    {
                    }
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }

        private void SheduleLocalNotification()
        {
            try
            {
                // The first entry with an empty Oplacheno is the next payment. If every entry is
                // paid, First throws, and the catch skips scheduling and the toast.
                string paymentSum = ContractData.GrafikPlategey.First(arg => String.IsNullOrWhiteSpace(arg.Oplacheno)).SummaPlatega;
                string paymentDate = ContractData.GrafikPlategey.First(arg => String.IsNullOrWhiteSpace(arg.Oplacheno)).DataPlatega;
                // Parse uses the current culture. AddMonths clamps the day, so a due day of 31
                // becomes the last day of a shorter previous month.
                DateTime dateTime = DateTime.Parse(paymentDate).AddMonths(-1);
                // A date parsed without a time is midnight, so the reminder fires at 10:00.
                dateTime = dateTime.AddHours(10);

                string title = "Нагадування про платіж";
                // The message names the insurer's FIO, the current contract number, the payment
                // sum and the due date.
                string message = $"Шановний(а) {ContractData.KontaktnieDannie.Strahovatel.FIO}! Нагадуємо про необхідність сплати страхової премії за договором {App.DannieContrakta.NomerPotochnogoContrakta} у розмірі {paymentSum} гривень до {paymentDate}! Довідка за телефоном: 0800000000";
                
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // The current millisecond (0 to 999) is passed as the notification ID.
                    CrossLocalNotifications.Current.Show(title, message, DateTime.Now.Millisecond, dateTime);
                }
                else
                {                    
                    notificationManager.SendNotification(title, message, dateTime);
                }

                // The toast shows the computed reminder time, not the payment date.
                UserDialogs.Instance.Toast($"Ви отримаєте сповіщення про черговий платіж {dateTime}");
            }
            catch (Exception)
            {
            }
        }
    }
}
