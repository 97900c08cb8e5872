/*
 * Declares a service that registers a device's push token with its platform.
 */
using PrivoMex.Model.Enum;

namespace PrivoMex.Model.Abstractions
{
    public interface IPushNotificationsWordPressService
    {
        void RegisterToken(string token, DeviceOS deviceOS);
    }
}
