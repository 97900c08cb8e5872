/*
 * Fixed title and text for the loyalty page. Its only action dials the hotline through
 * Device.OpenUri, the same number that FeedbackPageViewModel calls.
 */
using System;
using MVVMBase;
using MVVMBase.Commands;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class LoyaltyPageViewModel : BaseViewModel
    {
        public string Title => "Програма лояльності";

        public string Text => "Умови програми лояльності можна дізнатися за телефоном гарячої лінії 0-800-00-00-00.";

        public MvvmCommand CallHotlineCommand => new MvvmCommand(
            executedParam => Device.OpenUri(new Uri("tel:0-800-00-00-00")),
            canExecutedParam => true);
    }
}
