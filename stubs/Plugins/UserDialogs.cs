// Stand-in of Acr.UserDialogs: loading, toasts, alerts and confirm questions shown on the Phone.
using System;

namespace Acr.UserDialogs
{
    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public Action<bool> OnAction { get; set; }
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Confirm(ConfirmConfig config);
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogs();

        public static void Init(Android.App.Activity activity) { }

        string loading;

        public void ShowLoading(string title = null)
        {
            HideLoading();
            loading = "loading " + title;
            Android.Phone.ShowDialog(loading);
        }

        public void HideLoading()
        {
            if (loading != null) Android.Phone.HideDialog(loading);
            loading = null;
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Android.Phone.Hand("toast " + title);
            // Unlike Acr.UserDialogs, which gives a disposable that dismisses the toast, this stub
            // returns null and ignores the timer.
            return null;
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            // okText is ignored and null is returned, where Acr.UserDialogs gives a disposable.
            Android.Phone.Hand("alert " + title + ": " + message);
            return null;
        }

        /// <summary>Stays open until the user answers; the answer goes to OnAction.</summary>
        public IDisposable Confirm(ConfirmConfig config)
        {
            Android.Phone.Confirm($"{config.Title}: {config.Message} [{config.OkText}/{config.CancelText}]", config.OnAction);
            return null;
        }
    }
}
