/*
 * Builds a single scrollable, read-only page. The page has a centred title, a fixed five-row table
 * of example insurance amounts, three footnote labels and a call button, all assembled in code
 * with no XAML layout. The constructor does all the work: it creates each view, places the table
 * cells by column and row, and stacks everything vertically inside a ScrollView. It then reports
 * the page view to Google Analytics and sets the title and background image. Nothing here reads
 * input or computes values; every figure is a literal string.
 */
using Xamarin.Forms;
using Plugin.GoogleAnalytics;
using System;
using Xamarin.Essentials;

namespace PrivoMex
{
    public partial class MajorPage : ContentPage
    {
        /// <summary>
        /// All construction happens here, so each new MajorPage instance sends its own analytics
        /// hit, not each time an existing page reappears.
        /// </summary>
        public MajorPage()
        {
            // Shared font size for every table cell, header and data alike. Changing it here
            // resizes the whole table, but the footnotes and the call button set their own sizes.
            int fontSize = 12;

            // Page heading tinted with the app-wide colour from App.AppColor. The same colour is
            // the background of every data cell and of the closing disclaimer.
            Label sectionTitle = new Label {
                Text = "МАЖОР",
                FontSize = 30,
                XAlign = TextAlignment.Center,
                TextColor = App.AppColor
            };
            // The 10-unit top padding keeps the heading off the top edge of the scroll area.
            // Centring the wrapper, and not just the text, keeps the heading centred even when the
            // stack is wider than the text.
            ContentView sectionTitleContainer = new ContentView
            {
                Padding = new Thickness(0, 10, 0, 0),
                Content = sectionTitle,
                HorizontalOptions = LayoutOptions.Center
            };

            // Seven rows by four auto-width columns. Row 0 (25 high) gets no children and acts
            // only as a spacer above the headers. Row 1 is Auto so the multi-line headers size to
            // their text. Rows 2 to 6 hold the five data rows at a fixed height of 40 each. Each
            // column is as wide as its widest cell, which in practice is a header.
            Grid table = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                RowDefinitions = {
                    new RowDefinition { Height = 25 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 40 }
                },
                ColumnDefinitions = {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
               }
            };
            // Grid.Children.Add(view, left, top) takes the column first and the row second, so (0,
            // 1) is column 0 of the header row. Headers use a dark grey background to set them
            // apart from the AppColor data cells.
            table.Children.Add(new Label
            {
                Text = "Страховий\nплатіж",
                BackgroundColor = Color.FromRgb(50, 50, 50),
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 0, 1);
            // The "\n" breaks force two-line headers, and the Auto-height row 1 grows to fit the
            // tallest of them.
            table.Children.Add(new Label
            {
                Text = "Гарантована\nСтрахова сума",
                BackgroundColor = Color.FromRgb(50, 50, 50),
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 1, 1);
            // The single asterisk in this header text points to the first footnote (note1). The
            // double asterisk in the next header points to the second footnote (note2). Keep the
            // markers in step if either footnote changes.
            table.Children.Add(new Label
            {
                Text = "По закінченню,\nодноразово, ДІД\n12*%",
                BackgroundColor = Color.FromRgb(50, 50, 50),
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 2, 1);
            // Last header, in column 3; it is the tallest header, at three lines.
            table.Children.Add(new Label
            {
                Text = "Квартальні ануїтетні\nвиплати, першого\nроку**",
                BackgroundColor = Color.FromRgb(50, 50, 50),
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 3, 1);

            // Start of the data rows: row 2 is the first of five, each filling columns 0 to 3 left
            // to right. Every value is a hard-coded display string with a space as the thousands
            // separator, so nothing here is parsed or recalculated.
            table.Children.Add(new Label
            {
                Text = "3 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 0, 2);
            // In every row, column 1 is exactly 20 times column 0. For example 3 000 gives 60 000
            // here, and 20 000 gives 400 000 in row 6.
            table.Children.Add(new Label
            {
                Text = "60 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 1, 2);
            // Column 2 grows close to proportionally with the payment. For example 386 923 × 5/3 ≈
            // 644 872, the row 3 value, and row 4 doubles that to 1 289 744. These are literal
            // strings, so editing one row does not update the others.
            table.Children.Add(new Label
            {
                Text = "386 923",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 2, 2);
            // Column 3 also rises with the payment but is not kept strictly proportional by
            // anything in code. Any change must be made by hand in each row.
            table.Children.Add(new Label
            {
                Text = "11 123",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 3, 2);

            // Row 3 of the grid: the 5 000 payment line, laid out exactly like row 2.
            table.Children.Add(new Label
            {
                Text = "5 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 0, 3);
            table.Children.Add(new Label
            {
                Text = "100 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 1, 3);
            table.Children.Add(new Label
            {
                Text = "644 872",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 2, 3);
            table.Children.Add(new Label
            {
                Text = "18 538",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 3, 3);

            // Row 4 of the grid: the 10 000 payment line. Every data cell repeats the same styling
            // block, so a style change has to be applied to all twenty data labels.
            table.Children.Add(new Label
            {
                Text = "10 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 0, 4);
            table.Children.Add(new Label
            {
                Text = "200 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 1, 4);
            table.Children.Add(new Label
            {
                Text = "1 289 744",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 2, 4);
            table.Children.Add(new Label
            {
                Text = "37 078",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 3, 4);

            // Row 5 of the grid: the 15 000 payment line.
            table.Children.Add(new Label
            {
                Text = "15 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 0, 5);
            table.Children.Add(new Label
            {
                Text = "300 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 1, 5);
            table.Children.Add(new Label
            {
                Text = "1 934 617",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 2, 5);
            table.Children.Add(new Label
            {
                Text = "55 616",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 3, 5);

            // Row 6 of the grid: the last data row. It uses the final 40-high row definition, so
            // adding a data row also needs a new RowDefinition.
            table.Children.Add(new Label
            {
                Text = "20 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 0, 6);
            table.Children.Add(new Label
            {
                Text = "400 000",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 1, 6);
            table.Children.Add(new Label
            {
                Text = "2 579 489",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 2, 6);
            table.Children.Add(new Label
            {
                Text = "74 155",
                BackgroundColor = App.AppColor,
                FontSize = fontSize,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            }, 3, 6);

            // First footnote, matched to the single asterisk in the column 2 header. It states the
            // 12% and 5% assumptions behind the table figures.
            Label note1 = new Label
            {
                Text = "* Розрахунок наведено за умов: щорічного додаткового інвестиційного доходу - 12%  та індексації – 5% страхової суми.",
                TextColor = Color.White,
                FontSize = 10,
                XAlign = TextAlignment.Center
            };
            // Padding of 5 on every side keeps the footnote text off the screen edges and apart
            // from its neighbours.
            ContentView note1Container = new ContentView { Padding = 5, Content = note1 };

            // Second footnote, matched to the double asterisk in the column 3 header.
            Label note2 = new Label
            {
                Text = "** Кожен рік збільшується за рахунок ДІД.",
                TextColor = Color.White,
                FontSize = 10,
                XAlign = TextAlignment.Center
            };
            ContentView note2Container = new ContentView { Padding = 5, Content = note2 };

            // Closing disclaimer, set larger (20) and in AppColor so it stands out from the
            // smaller white footnotes above it.
            Label note3 = new Label
            {
                Text = "Даний приклад є ілюстрацією і носить інформаційний характер. Всі права та обов’язки сторін встановлюються договором страхування.",
                TextColor = App.AppColor,
                FontSize = 20,
                XAlign = TextAlignment.Center
            };
            ContentView note3Container = new ContentView { Padding = 5, Content = note3 };

            // BorderRadius 20 on a 150-wide button gives rounded ends. MinimumWidthRequest 100
            // lets layout shrink the button if space runs short. Its background comes from
            // App.CellColor, not AppColor.
            var btnCall = new Button
            {
                Text = "Зателефонувати",
                TextColor = Color.White,
                BorderRadius = 20,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = App.CellColor,
                WidthRequest = 150,
                FontSize = 14,
                MinimumWidthRequest = 100
            };
            // The 30-unit top padding separates the button from the disclaimer text. The wrapper
            // is centred like the title container.
            var btnCallContainer = new ContentView { Padding = new Thickness(0, 30, 0, 0), Content = btnCall, HorizontalOptions = LayoutOptions.Center };
            // The handler is attached after the button and its container are built. It stays
            // attached for the page's lifetime and needs no teardown, since the button is owned
            // only by this page.
            btnCall.Clicked += (sender, e) =>
            {
                // Passes a tel: URI to the platform, which hands the number to the device's
                // dialer. Nothing is checked or caught here if the device cannot place calls.
                Device.OpenUri(new Uri("tel:0-800-00-00-01"));
            };

            // Vertical order on screen follows this list: title, table, two footnotes, disclaimer,
            // button. Reordering the list reorders the page.
            StackLayout contentLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { sectionTitleContainer, table, note1Container, note2Container, note3Container, btnCallContainer }
            };

            // Wrapping the stack in a ScrollView lets the page scroll when the table, notes and
            // button are taller than the screen. This matters mainly on small devices, because the
            // disclaimer uses a large font.
            var scrollView = new ScrollView { Content = contentLayout };
            Content = scrollView;
            // Reports a screen view first and then a navigation event with value 1, in that order.
            // Both calls run each time the constructor runs.
            GoogleAnalytics.Current.Tracker.SendView("Мажор");
            GoogleAnalytics.Current.Tracker.SendEvent("Навігація", "Відкриття сторінки", "Мажор", 1);
            // Uses the shared application name as the page title, not the section name shown in
            // the heading label.
            Title = App.AppName;
            // Sets a background image by file name. The white text on the page depends on this
            // image or the surrounding theme being dark enough to read.
            BackgroundImage = "bgimage.png";
        }
    }
}
