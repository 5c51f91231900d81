// Stand-in for Windows.UI.Popups (UWP): a message dialog printed on the console screen as one block,
// answered with the console command `choose LABEL`.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Windows.UI.Popups
{
    public interface IUICommand
    {
        string Label { get; set; }
        object Id { get; set; }
    }

    public sealed class UICommand : IUICommand
    {
        public UICommand(string label)
        {
            Label = label;
        }

        public string Label { get; set; }
        public object Id { get; set; }
    }

    /// <summary>
    /// A dialog with a title, text and command buttons (a "Close" button when none is given).
    /// </summary>
    public sealed class MessageDialog
    {
        static readonly List<MessageDialog> open = new List<MessageDialog>();
        static readonly global::System.Threading.SemaphoreSlim showing = new global::System.Threading.SemaphoreSlim(1);

        public MessageDialog(string content) : this(content, string.Empty)
        {
        }

        public MessageDialog(string content, string title)
        {
            Content = content;
            Title = title;
        }

        public string Content { get; set; }
        public string Title { get; set; }
        public IList<IUICommand> Commands { get; } = new List<IUICommand>();

        /// <summary>
        /// The dialogs shown and not yet answered, for the console screen's `show`.
        /// </summary>
        internal static MessageDialog[] Open
        {
            get { lock (open) return open.ToArray(); }
        }

        /// <summary>
        /// The dialog's line as the console prints it.
        /// </summary>
        internal string Describe()
        {
            return "[dialog] " + (string.IsNullOrEmpty(Title) ? "" : Title + ": ") + Content + "  (choose: " + string.Join(", ", Buttons().Select(c => c.Label)) + ")";
        }

        IList<IUICommand> Buttons() => Commands.Count > 0 ? Commands : new IUICommand[] { new UICommand("Close") };

        /// <summary>
        /// Prints the dialog, once any dialog shown before it is answered, and waits for
        /// `choose LABEL`; returns the chosen command.
        /// </summary>
        public async Task<IUICommand> ShowAsync()
        {
            var buttons = Buttons();
            await showing.WaitAsync();
            lock (open)
                open.Add(this);
            Console.WriteLine(Describe());
            try
            {
                while (true)
                {
                    var answer = await Stubs.Prompts.Ask("choose");
                    if (answer == null)
                        return null;
                    var chosen = buttons.FirstOrDefault(c => string.Equals(c.Label, answer.Trim(), StringComparison.OrdinalIgnoreCase));
                    if (chosen != null)
                    {
                        Console.WriteLine("[dialog] chose " + chosen.Label);
                        return chosen;
                    }
                    Console.WriteLine("[dialog] no button \"" + answer + "\"  (choose: " + string.Join(", ", buttons.Select(c => c.Label)) + ")");
                }
            }
            finally
            {
                lock (open)
                    open.Remove(this);
                showing.Release();
            }
        }
    }
}
