/*
 * String keys for the payment-notification settings; each value equals its own name.
 */
namespace PrivoMex.Constants
{
    public class AppConstants
    {
        public const string ShowPaymentNotification = "ShowPaymentNotification";    
        public const string PaymentNotificationDate = "PaymentNotificationDate";
    }
}
