using System;

namespace PrivoMex.Model
{
    /// <summary>
    /// Event args for displaying a notification.
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Both values may be null when the sender leaves them out.
        /// </summary>
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
