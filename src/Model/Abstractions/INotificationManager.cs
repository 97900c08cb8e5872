/*
 * Declares a platform notification manager: setup, sending a titled message now or at an optional
 * time, receiving one, an event for received notifications, and authorization requests.
 */
using System;
using System.Threading.Tasks;

namespace PrivoMex.Model.Abstractions
{
    /// <summary>
    /// Our general notification manager interface
    /// </summary>
    public interface INotificationManager
    {
        event EventHandler NotificationReceived;
        void Initialize();
        void SendNotification(string title, string message, DateTime? notifyTime = null);
        void ReceiveNotification(string title, string message);

        Task<bool> RequestAuthorization();
        void RegisterForRemoteNotifications();
    }
}
