/*
 * Extends the Xamarin.Forms WebView so a view model can react to navigation through bindable
 * commands instead of event handlers. The constructor hooks two private handlers to the base
 * Navigating and Navigated events. Each handler reads its command property when the event fires,
 * so a command that is bound or replaced later still takes effect. The event args object is passed
 * as the parameter to both CanExecute and Execute. Uri, FileName and PathWithoutFileName are plain
 * string bindable properties that this class stores but never reads.
 */
using System;
using Xamarin.Forms;

namespace PrivoMex.CustomControls
{
    public class CustomWebView : WebView
    {
        /// <summary>
        /// With the default null, the handler returns at once, so Navigating events do nothing
        /// until a command is bound.
        /// </summary>
        public static BindableProperty NavigatingCommandProperty =
            BindableProperty.Create("NavigatingCommand",
            typeof(System.Windows.Input.ICommand),
            typeof(CustomWebView), null);

        public static BindableProperty NavigatedCommandProperty =
            BindableProperty.Create("NavigatedCommand",
            typeof(System.Windows.Input.ICommand),
            typeof(CustomWebView), null);

        public static readonly BindableProperty UriProperty =
                BindableProperty.Create("Uri",
                    typeof(string),
                    typeof(CustomWebView), default(string));

        public static readonly BindableProperty FileNameProperty =
                BindableProperty.Create("FileName",
                    typeof(string),
                    typeof(CustomWebView), default(string));

        public static readonly BindableProperty PathWithoutFileNameProperty =
                BindableProperty.Create("PathWithoutFileName",
                    typeof(string),
                    typeof(CustomWebView), default(string));

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        public string PathWithoutFileName
        {
            get { return (string)GetValue(PathWithoutFileNameProperty); }
            set { SetValue(PathWithoutFileNameProperty, value); }
        }

        public System.Windows.Input.ICommand NavigatingCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(NavigatingCommandProperty); }
            set { SetValue(NavigatingCommandProperty, value); }
        }

        public System.Windows.Input.ICommand NavigatedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(NavigatedCommandProperty); }
            set { SetValue(NavigatedCommandProperty, value); }
        }

        public CustomWebView()
        {
            Navigated += CustomWebView_Navigated;
            Navigating += CustomWebView_Navigating;
        }

        void CustomWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // If the command is null, no need for further checking.
            if (NavigatingCommand == null)
            {
                return;
            }

            // The command receives the WebNavigatingEventArgs before the page loads, so it can set
            // Cancel on it to stop the navigation; when CanExecute returns false, nothing runs.
            if (NavigatingCommand.CanExecute(e))
            {
                NavigatingCommand.Execute(e);
            }
        }

        void CustomWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // If the command is null, no need for further checking.
            if (NavigatedCommand == null)
            {
                return;
            }

            // This fires after navigation ends, so the args only report the outcome; a command
            // that returns false from CanExecute is skipped for this event.
            if (NavigatedCommand.CanExecute(e))
            {
                NavigatedCommand.Execute(e);
            }

        }
    }
}
