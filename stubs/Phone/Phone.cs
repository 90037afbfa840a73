// The phone's stand-in: it does the host's part for the real App (platform services, main
// thread, alerts) and shows the page on screen as text, taking the user's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Phone
    {
        readonly PlatformServices _platform = new PlatformServices();
        readonly StringBuilder _output = new StringBuilder();
        readonly List<Entry> _entries = new List<Entry>();
        readonly List<Switch> _switches = new List<Switch>();
        readonly List<Button> _buttons = new List<Button>();
        readonly List<Row> _rows = new List<Row>();
        readonly List<View> _swipeable = new List<View>();

        public bellatia.csa.App App { get; }

        public Phone()
        {
            Device.PlatformServices = _platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(_platform);
            // Every alert from a page under this App is answered at once with the cancel result,
            // as queued main-thread work. On a device, the platform shows a dialog and completes
            // the alert task only when the user taps its button.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                if (Root(page) != App)
                    return;
                _platform.BeginInvokeOnMainThread(() =>
                {
                    _output.AppendLine(string.Format("ALERT {0}: {1}", alert.Title, alert.Message));
                    // The app's alerts have one button, the cancel one.
                    alert.SetResult(false);
                });
            });
            App = new bellatia.csa.App();
        }

        static Element Root(Element element)
        {
            return element.Parent == null ? element : Root(element.Parent);
        }

        /// <summary>
        /// Runs one command, then the work it queued, and gives what the screen shows after it.
        /// </summary>
        public string Do(string command)
        {
            var words = command.Trim().Split(new[] { ' ' }, 3);
            var rest = command.Trim().Substring(words[0].Length).Trim();
            Screen();
            switch (words[0])
            {
                case "":
                    break;
                case "type":
                    var entry = _entries.ElementAtOrDefault(Number(rest));
                    if (entry != null)
                        entry.Text = words.Length > 2 ? words[2] : "";
                    else
                        _output.AppendLine("no such entry: " + rest);
                    break;
                case "tap":
                    Tap(rest);
                    break;
                case "toggle":
                    var toggle = _switches.ElementAtOrDefault(Number(rest));
                    if (toggle != null)
                        toggle.IsToggled = !toggle.IsToggled;
                    else
                        _output.AppendLine("no such switch: " + rest);
                    break;
                case "swipe":
                    Swipe(rest);
                    break;
                case "menu":
                    if (App.MainPage is FlyoutPage flyout)
                        flyout.IsPresented = true;
                    else
                        _output.AppendLine("no menu on this screen");
                    break;
                default:
                    _output.AppendLine("commands: type N text, tap text, toggle N, swipe left, swipe right, menu, quit");
                    break;
            }

            // Showing the screen enables new pages, which sends the alerts that waited for it.
            Screen();
            _platform.RunQueued();
            var screen = Screen();
            var text = _output + screen;
            _output.Clear();
            return text;
        }

        static int Number(string text)
        {
            return int.TryParse(text.Split(' ')[0], out var number) ? number - 1 : -1;
        }

        void Tap(string text)
        {
            var button = _buttons.FirstOrDefault(x => x.Text == text);
            var row = _rows.FirstOrDefault(x => x.Labels.Contains(text));
            if (button != null)
                ((IButtonController)button).SendClicked();
            else if (row != null && row.Group < 0)
                row.List.NotifyRowTapped(row.Index, row.Cell);
            else if (row != null)
                row.List.NotifyRowTapped(row.Group, row.Index, row.Cell);
            else
                _output.AppendLine("nothing to tap: " + text);
        }

        void Swipe(string direction)
        {
            var view = _swipeable.FirstOrDefault();
            if (view == null || (direction != "left" && direction != "right"))
            {
                _output.AppendLine("nothing to swipe " + direction);
                return;
            }

            // Every swipe recognizer on the first swipeable view shown gets the swipe, whatever
            // its Direction. On a device, the gesture goes to the view under the finger.
            foreach (var swipe in view.GestureRecognizers.OfType<SwipeGestureRecognizer>())
                swipe.SendSwiped(view, direction == "left" ? SwipeDirection.Left : SwipeDirection.Right);
        }

        /// <summary>
        /// The page on screen as text: its title, then its labels, entries, buttons, switches, web
        /// view and list rows in order. It enables what it shows, as a renderer would.
        /// </summary>
        string Screen()
        {
            _entries.Clear();
            _switches.Clear();
            _buttons.Clear();
            _rows.Clear();
            _swipeable.Clear();
            var page = Shown(App.MainPage);
            var lines = new List<string>();
            Show(page, lines);
            return string.Format("== {0} ==\n", page.Title) + string.Concat(lines.Select(x => x + "\n"));
        }

        static Page Shown(Page page)
        {
            // Marks the page platform-enabled, as a renderer does when it puts a page on screen.
            // Only the flyout or the detail that IsPresented picks is enabled, where a device
            // renders both.
            page.IsPlatformEnabled = true;
            if (page is FlyoutPage flyout)
                return Shown(flyout.IsPresented ? flyout.Flyout : flyout.Detail);
            if (page is NavigationPage navigation)
                return Shown(navigation.CurrentPage);
            return page;
        }

        void Show(Element element, List<string> lines)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            if (element is View view && view.GestureRecognizers.OfType<SwipeGestureRecognizer>().Any())
                _swipeable.Add(view);

            switch (element)
            {
                case Label label:
                    lines.Add(label.Text);
                    break;
                case Entry entry:
                    _entries.Add(entry);
                    lines.Add(string.Format("entry {0} ({1}): {2}", _entries.Count, entry.Placeholder, entry.Text));
                    break;
                case Button button:
                    _buttons.Add(button);
                    lines.Add(string.Format("[ {0} ]", button.Text));
                    break;
                case Switch toggle:
                    _switches.Add(toggle);
                    lines.Add(string.Format("switch {0}: {1}", _switches.Count, toggle.IsToggled ? "on" : "off"));
                    break;
                case WebView web:
                    lines.Add("web: " + (web.Source as UrlWebViewSource)?.Url);
                    break;
                case ListView list:
                    ShowRows(list, lines);
                    return;
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
                Show(child, lines);
        }

        void ShowRows(ListView list, List<string> lines)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (var i = 0; i < items.Count; i++)
                    ShowRow(new Row(list, -1, i, items[i]), lines);
                return;
            }

            for (var group = 0; group < items.Count; group++)
            {
                var cells = items.GetGroup(group);
                lines.Add("-- " + ((ViewCell)cells.HeaderContent).View.GetValue(Label.TextProperty));
                for (var i = 0; i < cells.Count; i++)
                    ShowRow(new Row(list, group, i, cells[i]), lines);
            }
        }

        void ShowRow(Row row, List<string> lines)
        {
            var parts = new List<string>();
            Show(((ViewCell)row.Cell).View, parts);
            row.Labels = parts;
            _rows.Add(row);
            lines.Add("- " + string.Join("  ", parts));
        }

        class Row
        {
            public Row(ListView list, int group, int index, Cell cell)
            {
                List = list;
                Group = group;
                Index = index;
                Cell = cell;
            }

            public ListView List { get; }
            public int Group { get; }
            public int Index { get; }
            public Cell Cell { get; }
            public List<string> Labels { get; set; }
        }
    }
}
