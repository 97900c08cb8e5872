/*
 * View model for the contract menu: it keeps the account data it is given and exposes one command
 * per menu entry. Most commands push a detail page built from that same UserAccountDataModel,
 * while the payment, email, status and documents commands also read App.DannieContrakta or open
 * external URLs. Every command's can-execute delegate returns true, so every entry is always
 * enabled. Each command property is expression-bodied, so a new MvvmCommand instance is created
 * every time the property is read.
 */
using PrivoMex.Model;
using PrivoMex.View;
using PrivoMex.View.UserAccount;
using MVVMBase;
using MVVMBase.Commands;
using Plugin.Share;
using Plugin.Share.Abstractions;
using System;
using System.Linq;
using Xamarin.Forms;

namespace PrivoMex.ViewModel.UserAccount
{
    public class ProgramMenuPageViewModel : BaseViewModel
    {
        #region Constructors
        /// <summary>
        /// The data is stored as is, with no null check; the commands that pass it on hand the same
        /// instance to every page they open.
        /// </summary>
        public ProgramMenuPageViewModel(UserAccountDataModel contractData)
        {
            ContractData = contractData;
        }
        #endregion

        #region Members
        /// <summary>
        /// Recomputed from App.DannieContrakta on every read, not copied when the view model is
        /// created.
        /// </summary>
        public string Title => App.DannieContrakta.NomerPotochnogoContrakta;
        UserAccountDataModel ContractData;
        #endregion

        #region Commands
        public MvvmCommand ProgramBeneficiaryPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            // PushAsync is not awaited, so the command returns before the navigation finishes; the
            // other page commands follow the same pattern.
            App.Navigation.PushAsync(new ProgramBeneficiaryPage(ContractData));
        }, delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand ProgramInsuredPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            App.Navigation.PushAsync(new ProgramInsuredPage(ContractData));
        }, delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand ProgramInsurerPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            App.Navigation.PushAsync(new ProgramInsurerPage(ContractData));
        }, delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand ProgramMessagesPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            // The only menu page built without the contract data.
            App.Navigation.PushAsync(new ProgramMessagesPage());
        }, delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand ProgramPaymentsPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            App.Navigation.PushAsync(new ProgramPaymentsPage(ContractData));
        }, delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand ProgramRisksPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            App.Navigation.PushAsync(new ProgramRisksPage(ContractData));
        }, delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand ProgramTermsPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            App.Navigation.PushAsync(new ProgramTermsPage(ContractData));
        }, delegate (object canExecutedParam)
        {
            return true;
        });

        public MvvmCommand PayOnlinePageCommand => new MvvmCommand(delegate (object executedParam)
        {
            // Pays the first schedule row whose Oplacheno is null or whitespace. For rows where
            // only row 3 has Oplacheno blank, row 3's SummaPlatega is paid. With no such row the
            // page opens with no sum, and Where throws when the list is null.
            App.Navigation.PushAsync(new PayOnlinePage(App.DannieContrakta.NomerPotochnogoContrakta, 
                ContractData.GrafikPlategey.Where(a => string.IsNullOrWhiteSpace(a.Oplacheno)).FirstOrDefault()?.SummaPlatega));
        }, 
        delegate (object canExecutedParam)
        {
            return true;
        });
        public MvvmCommand SendEmailCommand => new MvvmCommand(delegate (object executedParam)
        {
            // The subject combines the current contract number and the contact phone; if either
            // value is null, string concatenation leaves that part empty.
            var name = "Договір: " + App.DannieContrakta.NomerPotochnogoContrakta + ", " +
                    "Контактний телефон: " + App.DannieContrakta.NomerTelefona;
            Device.OpenUri(new Uri("mailto:info@insurer.example?" + "Subject=" + name));
        },
        delegate (object canExecutedParam)
        {
            return true;
        });

        public MvvmCommand ShowPaymentStatusCommand => new MvvmCommand(delegate (object executedParam)
        {
            // When the share plugin is supported, the URL opens in an in-app browser styled with
            // App's tint and bar colors; otherwise Device.OpenUri passes the same URL to the
            // system handler.
            if (CrossShare.IsSupported)
            {
                var browserOptions = new BrowserOptions()
                {
                    ChromeShowTitle = true,
                    ChromeToolbarColor = App.BrowserTintColor,
                    SafariBarTintColor = App.BrowserBarBackgroundColor,
                    SafariControlTintColor = App.BrowserTintColor,
                    UseSafariReaderMode = false,
                    UseSafariWebViewController = true
                };


                CrossShare.Current.OpenBrowser("http://owa.insurer.example:8089/Test/en_US/?N=stStrahSl", browserOptions);
            }
            else
            {
                Device.OpenUri(new Uri("http://owa.insurer.example:8089/Test/en_US/?N=stStrahSl"));
            }
            
        }, delegate (object canExecutedParam)
        {
            return true;
        });

        /// <summary>
        /// Same browser-or-fallback pattern as ShowPaymentStatusCommand, applied to the documents
        /// URL.
        /// </summary>
        public MvvmCommand DocumentsPageCommand => new MvvmCommand(delegate (object executedParam)
        {
            if (CrossShare.IsSupported)
            {
                var browserOptions = new BrowserOptions()
                {
                    ChromeShowTitle = true,
                    ChromeToolbarColor = App.BrowserTintColor,
                    SafariBarTintColor = App.BrowserBarBackgroundColor,
                    SafariControlTintColor = App.BrowserTintColor,
                    UseSafariReaderMode = false,
                    UseSafariWebViewController = true
                };

                CrossShare.Current.OpenBrowser("https://www.insurer.example/formi-zajav/", browserOptions);
            }
            else
            {
                Device.OpenUri(new Uri("https://www.insurer.example/formi-zajav/"));
            }
        
        }, delegate (object canExecutedParam)
        {
            return true;
        });


        #endregion
    }
}
