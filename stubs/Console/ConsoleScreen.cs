// Stand-in for the phone's screen and touch: the console. Runs the dispatcher loop on the main thread,
// reads commands from standard input (show, click, type, choose, pick, back, hide, unhide, wait,
// quit) and runs each on the UI thread; `show` prints the window's visible elements as a tree.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stubs
{
    public static class ConsoleScreen
    {
        const string Help = "commands: show, click NAME, type NAME TEXT, choose LABEL, pick PATH, back, hide, unhide, wait SECONDS, quit";
        static volatile bool quit;

        /// <summary>
        /// Makes this thread the UI thread, runs start, then the dispatcher and the commands from
        /// standard input until `quit` or the end of input. Before each command the dispatcher's
        /// pending work is run (up to 2 s).
        /// </summary>
        public static void Run(Action start)
        {
            quit = false;
            var commands = new BlockingCollection<string>();
            var input = Console.In;
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                    commands.Add(line);
                commands.Add(null);
            }) { IsBackground = true, Name = "console input" };
            var dispatcher = CoreDispatcher.Main;
            dispatcher.Attach();
            try
            {
                start();
                reader.Start();
                var waitUntil = DateTime.UtcNow;
                var commandAt = DateTime.UtcNow;
                var lastWork = DateTime.UtcNow;
                while (!quit)
                {
                    var now = DateTime.UtcNow;
                    if (now < waitUntil)
                    {
                        dispatcher.RunPending(TimeSpan.FromMilliseconds(Math.Min(50, (waitUntil - now).TotalMilliseconds)));
                        continue;
                    }
                    if (dispatcher.RunPending(TimeSpan.FromMilliseconds(20)))
                        lastWork = DateTime.UtcNow;
                    var settling = DateTime.UtcNow - commandAt < TimeSpan.FromSeconds(2);
                    if (settling && DateTime.UtcNow - lastWork < TimeSpan.FromMilliseconds(100))
                        continue;
                    if (!commands.TryTake(out var command, 20))
                        continue;
                    commandAt = DateTime.UtcNow;
                    if (command == null)
                        break;
                    var seconds = Execute(command.Trim());
                    if (seconds > 0)
                        waitUntil = DateTime.UtcNow.AddSeconds(seconds);
                }
            }
            finally
            {
                dispatcher.Detach();
            }
        }

        /// <summary>
        /// Runs one command; returns the seconds to keep pumping for `wait`.
        /// </summary>
        static double Execute(string line)
        {
            if (line.Length == 0)
                return 0;
            Console.WriteLine("> " + line);
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "show":
                    Show();
                    break;
                case "click":
                    Click(rest);
                    break;
                case "type":
                    var sp = rest.IndexOf(' ');
                    Type(sp < 0 ? rest : rest.Substring(0, sp), sp < 0 ? "" : rest.Substring(sp + 1));
                    break;
                case "choose":
                    if (!Prompts.Answer("choose", rest))
                        Console.WriteLine("no dialog is open");
                    break;
                case "pick":
                    if (!Prompts.Answer("pick", rest))
                        Console.WriteLine("no folder picker is open");
                    break;
                case "back":
                    Back();
                    break;
                case "hide":
                case "unhide":
                    Window.Current.SetVisible(verb == "unhide");
                    Console.WriteLine("[window] " + (verb == "hide" ? "hidden" : "shown"));
                    break;
                case "wait":
                    if (double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0)
                        return seconds;
                    Console.WriteLine("wait takes a number of seconds");
                    break;
                case "quit":
                    quit = true;
                    break;
                default:
                    Console.WriteLine("unknown command: " + verb + " (" + Help + ")");
                    break;
            }
            return 0;
        }

        static void Click(string name)
        {
            var element = Find(name);
            switch (element)
            {
                case null:
                    Console.WriteLine("nothing to click named " + name);
                    break;
                case ButtonBase button when !button.CanClick:
                    Console.WriteLine(name + " is disabled");
                    break;
                case ButtonBase button:
                    button.PerformClick();
                    Console.WriteLine("[click] " + name + (button is ToggleButton toggle ? ": " + (toggle.IsChecked == true ? "on" : "off") : ""));
                    break;
                case ToggleSwitch toggleSwitch when toggleSwitch.IsEnabled:
                    toggleSwitch.IsOn = !toggleSwitch.IsOn;
                    Console.WriteLine("[click] " + name + ": " + (toggleSwitch.IsOn ? "on" : "off"));
                    break;
                default:
                    Console.WriteLine(name + " cannot be clicked");
                    break;
            }
        }

        static void Type(string name, string text)
        {
            switch (Find(name))
            {
                case TextBox box:
                    box.Text = text;
                    Console.WriteLine("[type] " + name);
                    break;
                case PasswordBox box:
                    box.Password = text;
                    Console.WriteLine("[type] " + name);
                    break;
                default:
                    Console.WriteLine("no text box named " + name);
                    break;
            }
        }

        /// <summary>
        /// The system back button; when no handler takes it, the window's frame goes back.
        /// </summary>
        static void Back()
        {
            if (SystemNavigationManager.GetForCurrentView().RaiseBackRequested())
            {
                Console.WriteLine("[back]");
                return;
            }
            var frame = Visible(Window.Current.Content).OfType<Frame>().FirstOrDefault();
            if (frame != null && frame.CanGoBack)
            {
                frame.GoBack();
                Console.WriteLine("[back]");
            }
            else
                Console.WriteLine("nothing to go back to");
        }

        /// <summary>
        /// A visible element by x:Name, else a clickable one by the text it shows.
        /// </summary>
        static object Find(string name)
        {
            var all = Visible(Window.Current.Content).ToList();
            return all.FirstOrDefault(e => (e as FrameworkElement)?.Name == name)
                ?? all.FirstOrDefault(e => (e is ButtonBase || e is ToggleSwitch || e is TextBox || e is PasswordBox)
                    && string.Equals(Texts(e).FirstOrDefault(), name, StringComparison.OrdinalIgnoreCase));
        }

        static IEnumerable<object> Visible(object node)
        {
            if (node == null || node is UIElement element && element.Visibility != Visibility.Visible)
                yield break;
            yield return node;
            foreach (var child in Children(node))
            {
                foreach (var e in Visible(child))
                    yield return e;
            }
        }

        static IEnumerable<object> Children(object node)
        {
            if (node is ItemsControl items)
                return items.ShownItems().OfType<UIElement>();
            return (node as UIElement)?.GetChildren() ?? Enumerable.Empty<object>();
        }

        /// <summary>
        /// The texts an element shows: its own, else those of the elements inside it.
        /// </summary>
        static IEnumerable<string> Texts(object e)
        {
            var own = OwnText(e);
            if (own != null)
                return new[] { own };
            return Visible(e).Skip(1).Select(OwnText).Where(d => d != null);
        }

        /// <summary>
        /// Prints the window: each visible element that shows something, indented by nesting, then
        /// the open dialogs and pickers.
        /// </summary>
        static void Show()
        {
            var sb = new StringBuilder();
            if (!Window.Current.Visible || !CoreWindow.GetForCurrentThread().Visible)
                sb.AppendLine("(window hidden)");
            Print(sb, Window.Current.Content, 0);
            foreach (var dialog in MessageDialog.Open)
                sb.AppendLine(dialog.Describe());
            if (Prompts.IsOpen("pick"))
                sb.AppendLine("[picker] waiting for: pick PATH");
            Console.Write(sb.ToString());
        }

        static void Print(StringBuilder sb, object node, int depth)
        {
            if (node == null || node is UIElement element && element.Visibility != Visibility.Visible)
                return;
            var line = Describe(node);
            if (line != null)
                sb.Append(' ', depth * 2).AppendLine(line);
            var inner = line == null ? depth : depth + 1;
            if (node is ItemsControl items)
            {
                foreach (var item in items.ShownItems())
                {
                    if (item is UIElement ue)
                        Print(sb, ue, inner);
                    else
                        sb.Append(' ', inner * 2).Append("- ").AppendLine(ItemText(items, item));
                }
                return;
            }
            foreach (var child in (node as UIElement)?.GetChildren() ?? Enumerable.Empty<object>())
                Print(sb, child, inner);
        }

        /// <summary>
        /// An item's line: the texts of its template's elements with the item as DataContext.
        /// </summary>
        static string ItemText(ItemsControl items, object item)
        {
            if (items.ItemTemplate == null)
                return item?.ToString();
            var content = items.ItemTemplate.LoadContent();
            if (!(content is FrameworkElement root))
                return item?.ToString();
            root.DataContext = item;
            var text = string.Join(" | ", Visible(root).Select(Details).Where(d => !string.IsNullOrEmpty(d)));
            root.DataContext = null;
            return text;
        }

        /// <summary>
        /// An element's line: type, name and what it shows; null for an unnamed element that shows
        /// nothing itself (panels, borders).
        /// </summary>
        static string Describe(object node)
        {
            var details = Details(node);
            var name = (node as FrameworkElement)?.Name;
            var shows = details != null || node is Page || node is ButtonBase || node is ItemsControl || node is ToggleSwitch || node is TextBox || node is PasswordBox;
            if (!shows)
                return null;
            var line = node.GetType().Name + (string.IsNullOrEmpty(name) ? "" : " " + name);
            if (node is ItemsControl items)
            {
                var count = items.ShownItems().Count();
                details = count + (count == 1 ? " item" : " items");
            }
            if (node is ButtonBase button && !button.CanClick)
                details = (details == null ? "" : details + " ") + "(disabled)";
            return details == null ? line : line + ": " + details;
        }

        /// <summary>
        /// The text an element shows itself (Header, Label, Text, text Content), or null.
        /// </summary>
        static string OwnText(object node)
        {
            var parts = new List<string>();
            foreach (var name in new[] { "Header", "Label", "Text", "Content" })
            {
                PropertyInfo property = null;
                for (var t = node.GetType(); t != null && property == null; t = t.BaseType)
                    property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                var value = property?.GetIndexParameters().Length == 0 ? property.GetValue(node) : null;
                if (value is string s && s.Length > 0)
                    parts.Add(s);
                else if (value != null && !(value is UIElement) && !(value is string) && name != "Content")
                    parts.Add(value.ToString());
            }
            return parts.Count == 0 ? null : string.Join(" ", parts);
        }

        /// <summary>
        /// What an element shows of its own: its text and state.
        /// </summary>
        static string Details(object node)
        {
            var parts = new List<string>();
            var text = OwnText(node);
            if (text != null)
                parts.Add(text);
            switch (node)
            {
                case PasswordBox box when box.Password.Length > 0:
                    parts.Add(new string('*', box.Password.Length));
                    break;
                case ToggleButton toggle:
                    parts.Add(toggle.IsChecked == true ? "[x]" : toggle.IsChecked == false ? "[ ]" : "[-]");
                    break;
                case ToggleSwitch toggleSwitch:
                    parts.Add(toggleSwitch.IsOn ? "[on]" : "[off]");
                    break;
                case ProgressBar bar:
                    parts.Add(bar.IsIndeterminate ? "busy" : bar.Minimum == 0 && bar.Maximum == 100 ? bar.Value.ToString("0.#", CultureInfo.InvariantCulture) + "%" : bar.Value + "/" + bar.Maximum);
                    break;
                case SymbolIcon icon:
                    parts.Add(icon.Symbol.ToString());
                    break;
            }
            // Lines of a text are joined, so each element keeps to one line.
            return parts.Count == 0 ? null : string.Join(" ", parts).Replace("\r\n", "\n").Replace("\n", "; ");
        }
    }
}
