/*
 * Offers two ways to pay. Each command pushes a newly made page on App.Navigation, either online
 * payment or bank details, so no page state carries over between visits.
 */
using PrivoMex.View;
using MVVMBase;
using MVVMBase.Commands;

namespace PrivoMex.ViewModel
{
    public class PaymentMethodSelectPageViewModel : BaseViewModel
    {
        public MvvmCommand PayOnlineCommand => new MvvmCommand(
            executedParam => App.Navigation.PushAsync(new PayOnlinePage()),
            canExecutedParam => true);

        public MvvmCommand PayByCredentialsCommand => new MvvmCommand(
            executedParam => App.Navigation.PushAsync(new PaymentCredentialsPage()),
            canExecutedParam => true);
    }
}
