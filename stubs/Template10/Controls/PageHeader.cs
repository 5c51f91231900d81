// Stand-in for Template10.Controls.PageHeader: a page's title with its primary and secondary
// commands (buttons such as AppBarButton).
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Controls;

namespace Template10.Controls
{
    public class PageHeader : Control
    {
        string text;

        public PageHeader()
        {
            PrimaryCommands = new UIElementCollection(this);
            SecondaryCommands = new UIElementCollection(this);
        }

        public string Text { get => text; set => Set(ref text, value); }

        public UIElementCollection PrimaryCommands { get; }

        public UIElementCollection SecondaryCommands { get; }

        /// <summary>
        /// The primary commands, then the secondary ones.
        /// </summary>
        public override IEnumerable<object> GetChildren() => PrimaryCommands.Concat(SecondaryCommands);
    }
}
