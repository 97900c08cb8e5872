// Stand-in of the phone: starts the app as Android would, keeps what the system holds (activities,
// alarms, notifications, permissions, dialogs, what was handed to other apps) and shows the current
// page as text. Touch goes through the same Xamarin.Forms calls a renderer makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Collections.Concurrent;
using Android.App;
using Android.Content;
using Xamarin.Forms;

namespace Android
{
    public static class Phone
    {
        public const int Width = 1080, Height = 1920;

        public static string AssetsFolder { get; private set; }
        public static DateTime Now { get; private set; }
        public static NotificationManager NotificationManager { get; private set; }
        public static AlarmManager AlarmManager { get; private set; }

        static readonly List<Activity> activities = new List<Activity>();
        static readonly List<string> handed = new List<string>();
        static readonly List<string> dialogs = new List<string>();
        static readonly HashSet<string> denied = new HashSet<string>();
        static readonly Dictionary<Notification, Action> notificationTaps = new Dictionary<Notification, Action>();
        static Action<bool> confirm;
        static readonly MainThread mainThread = new MainThread();

        /// <summary>
        /// The app's main thread: continuations of the app's async work are queued here and run
        /// when the phone settles, after each start, touch or event.
        /// </summary>
        class MainThread : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            int running;

            public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));
            public override void OperationStarted() => Interlocked.Increment(ref running);
            public override void OperationCompleted() => Interlocked.Decrement(ref running);

            /// <summary>Runs queued work until no async method of the app is still running (at most ten seconds).</summary>
            public void Settle()
            {
                var until = DateTime.UtcNow.AddSeconds(10);
                // Waiting stops after ten seconds even if work is still running or queued; the
                // rest runs at the next settle.
                while (DateTime.UtcNow < until && (queue.Count > 0 || running > 0))
                    if (queue.TryTake(out var action, 50)) action();
            }
        }

        /// <summary>Starts the app: its [Application] class, then the MainLauncher activity.</summary>
        public static void Launch(Assembly appAssembly)
        {
            AssetsFolder = Path.Combine(Path.GetDirectoryName(appAssembly.Location), "Assets");
            // The culture is fixed to uk-UA whatever the host's settings, where Android follows
            // the device locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("uk-UA");
            // This clock is set once at launch and moves only through AdvanceClock; it does not
            // follow real time.
            Now = DateTime.Now;
            NotificationManager = new NotificationManager();
            AlarmManager = new AlarmManager();
            activities.Clear(); handed.Clear(); dialogs.Clear(); denied.Clear(); notificationTaps.Clear();
            confirm = null;
            SynchronizationContext.SetSynchronizationContext(mainThread);

            var application = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var instance = (Android.App.Application)Activator.CreateInstance(application, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.App.Application.Context = instance;
            instance.OnCreate();
            StartActivity(new Intent(instance, appAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
            mainThread.Settle();
        }

        public static void StartActivity(Intent intent)
        {
            var running = activities.FirstOrDefault(a => a.GetType() == intent.Component && !a.IsFinishing);
            // Only SingleInstance reuses a running activity; on Android SingleTask, and SingleTop
            // when the activity is on top, also deliver the intent to the existing one, whereas
            // here they create a new activity.
            if (running != null && intent.Component.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == Android.Content.PM.LaunchMode.SingleInstance)
            {
                running.NewIntent(intent);
                return;
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activities.Add(activity);
            activity.Create();
        }

        // ---- what the system shows or was handed ----

        /// <summary>Something handed to the system or shown for a moment: an opened URI, a toast, an alert.</summary>
        public static void Hand(string what) => handed.Add(what);

        public static void ShowDialog(string text) => dialogs.Add(text);

        public static void HideDialog(string text) => dialogs.Remove(text);

        /// <summary>Shows a yes/no question; the answer goes to the callback.</summary>
        public static void Confirm(string text, Action<bool> answer)
        {
            dialogs.Add(text);
            confirm = b => { dialogs.Remove(text); answer(b); };
        }

        /// <summary>Posts a notification whose tap runs the action (a push service's own notification).</summary>
        public static void Notify(string title, string text, Action onTap)
        {
            var notification = new Notification.Builder(Android.App.Application.Context, null).SetContentTitle(title).SetContentText(text).Build();
            notificationTaps[notification] = onTap;
            NotificationManager.Notify(0, notification);
        }

        /// <summary>
        /// A permission counts as granted until Deny is called, whereas on Android a dangerous
        /// permission is not granted until the user allows it.
        /// </summary>
        public static bool IsGranted(string permission) => !denied.Contains(permission);

        public static void Allow(string permission) => denied.Remove(permission);

        public static void Deny(string permission) => denied.Add(permission);

        // ---- the user and the world ----

        /// <summary>One touch or event: what was shown for a moment goes, the app handles it and settles.</summary>
        static void Do(Action action)
        {
            SynchronizationContext.SetSynchronizationContext(mainThread);
            handed.Clear();
            action();
            mainThread.Settle();
        }

        public static void Tap(string text) => Do(() => TapOn(text));

        static void TapOn(string text)
        {
            var page = CurrentPage();
            var all = Elements(page).ToList();
            var button = all.OfType<Button>().FirstOrDefault(b => b.Text == text && b.IsEnabled);
            if (button != null) { ((IButtonController)button).SendClicked(); return; }
            var tool = page.ToolbarItems.FirstOrDefault(t => t.Text == text);
            if (tool != null) { ((IMenuItemController)tool).Activate(); return; }
            foreach (var list in all.OfType<ListView>())
            {
                var rows = Rows(list).ToList();
                var index = rows.FindIndex(r => Text(r.Value).Contains(text));
                if (index >= 0) { list.NotifyRowTapped(index, rows[index].Value); return; }
            }
            throw new InvalidOperationException("Nothing to tap: " + text);
        }

        public static void Type(string field, string text)
        {
            var entry = Elements(CurrentPage()).OfType<Entry>().FirstOrDefault(e => e.Placeholder == field)
                ?? throw new InvalidOperationException("No field: " + field);
            Do(() =>
            {
                entry.Text = "";
                foreach (char key in text) entry.Text += key; // one key at a time, as a keyboard does
            });
        }

        public static void Pick(string title, string item)
        {
            var picker = Elements(CurrentPage()).OfType<Picker>().FirstOrDefault(p => p.Title == title)
                ?? throw new InvalidOperationException("No picker: " + title);
            Do(() => picker.SelectedIndex = picker.Items.IndexOf(item));
        }

        public static void Back() => Do(() =>
        {
            var navigation = Xamarin.Forms.Application.Current.MainPage.Navigation;
            if (navigation.NavigationStack.Count > 1)
                navigation.PopAsync();
        });

        public static void Answer(bool yes)
        {
            var answer = confirm ?? throw new InvalidOperationException("No question is open");
            confirm = null;
            Do(() => answer(yes));
        }

        /// <summary>Taps the nth notification (from 1): it goes and its intent is sent.</summary>
        public static void TapNotification(int n)
        {
            var notification = NotificationManager.Shown[n - 1];
            // A tapped notification always goes from the shade; on Android it stays unless it was
            // built to cancel on tap.
            NotificationManager.Shown.RemoveAt(n - 1);
            Do(() =>
            {
                if (notificationTaps.TryGetValue(notification, out var tap)) tap?.Invoke();
                else notification.ContentIntent?.Send();
            });
        }

        /// <summary>Moves the clock on; alarms it passes go off in order.</summary>
        public static void AdvanceClock(double days) => Do(() =>
        {
            Now = Now.AddDays(days);
            // Alarms fire only when AdvanceClock passes their time, earliest first; on Android
            // they go off as real time passes.
            foreach (var alarm in AlarmManager.Alarms.Where(a => a.Key <= Now).OrderBy(a => a.Key).ToList())
            {
                AlarmManager.Alarms.Remove(alarm);
                alarm.Value.Send();
            }
        });

        /// <summary>Something from outside reaches the app (a push message, say).</summary>
        public static void Event(Action action) => Do(action);

        // ---- the screen ----

        public static Page CurrentPage()
        {
            Page page = Xamarin.Forms.Application.Current.MainPage;
            if (page.Navigation.ModalStack.Count > 0) page = page.Navigation.ModalStack.Last();
            while (page is IPageContainer<Page> container) page = container.CurrentPage;
            return page;
        }

        public static string Screen()
        {
            var page = CurrentPage();
            var lines = new List<string> { "== " + page.Title + " ==" };
            lines.AddRange(page.ToolbarItems.Select(t => "[" + t.Text + "]"));
            Show(page, lines, "");
            lines.AddRange(dialogs.Select(d => "(dialog) " + d));
            lines.AddRange(handed);
            lines.AddRange(NotificationManager.Shown.Select((n, i) => $"(notification {i + 1}) {n.Title}: {n.Text}"));
            return string.Join(Environment.NewLine, lines);
        }

        static IEnumerable<Element> Elements(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible) yield break;
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var e in Elements(child)) yield return e;
        }

        static void Show(Element element, List<string> lines, string indent)
        {
            foreach (var e in Elements(element))
            {
                var line = Describe(e);
                if (line != null) lines.Add(indent + line);
                if (e is ListView list)
                    foreach (var row in Rows(list)) lines.Add(indent + "- " + Text(row.Value));
            }
        }

        static string Describe(Element e)
        {
            switch (e)
            {
                case Label label: return string.IsNullOrEmpty(label.Text) ? null : label.Text;
                case Button button: return "[" + button.Text + "]" + (button.IsEnabled ? "" : " (disabled)");
                case Entry entry: return "<" + entry.Placeholder + ": " + entry.Text + ">";
                case Picker picker: return "<" + picker.Title + ": " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "") + ">";
                case Image image: return image.Source == null ? null : "(image " + Source(image.Source) + ")";
                case WebView web: return "(web " + (web.Source is UrlWebViewSource url ? url.Url : "") + ")";
                default:
                    var toString = e.GetType().GetMethod("ToString", System.Type.EmptyTypes);
                    return toString.DeclaringType.Assembly == typeof(Element).Assembly || toString.DeclaringType == typeof(object) ? null : e.ToString();
            }
        }

        static string Source(ImageSource source) =>
            source is FileImageSource file ? file.File : source is UriImageSource uri ? uri.Uri?.ToString() : source.GetType().Name;

        static IEnumerable<KeyValuePair<object, Cell>> Rows(ListView list)
        {
            if (!(list.ItemsSource is IEnumerable items)) yield break;
            foreach (var item in items)
            {
                var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
                var content = template?.CreateContent();
                var cell = content as Cell ?? (content is View view ? new ViewCell { View = view } : new TextCell { Text = item?.ToString() });
                cell.BindingContext = item;
                yield return new KeyValuePair<object, Cell>(item, cell);
            }
        }

        static string Text(Cell cell)
        {
            if (cell is TextCell text) return text.Text + (string.IsNullOrEmpty(text.Detail) ? "" : " | " + text.Detail);
            var lines = new List<string>();
            if (cell is ViewCell view) Show(view.View, lines, "");
            return string.Join(" | ", lines);
        }
    }
}
