/*
 * Opens a mail draft to support and a hotline call through Device.OpenUri. The subject is the app
 * name plus a version written here as its own literal, apart from AboutPageViewModel.Version.
 */
using System;
using MVVMBase;
using MVVMBase.Commands;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class FeedbackPageViewModel : BaseViewModel
    {
        public MvvmCommand SendEmailCommand => new MvvmCommand(
            executedParam => Device.OpenUri(new Uri("mailto:info@insurer.example?Subject=" + Uri.EscapeDataString(App.AppName + " 1.21"))),
            canExecutedParam => true);

        public MvvmCommand CallHotlineCommand => new MvvmCommand(
            executedParam => Device.OpenUri(new Uri("tel:0-800-00-00-00")),
            canExecutedParam => true);
    }
}
