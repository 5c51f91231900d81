// Stand-in for Windows.UI.Xaml.Controls (UWP): the controls the app's pages use, as plain classes with
// change notification; no layout or drawing (the console screen prints them).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>
    /// Controls keep their values in plain fields and raise PropertyChanged through Set. Content
    /// and panel children take the control as their parent, so they inherit its data context.
    /// GetChildren yields what the console prints, and nothing is measured or drawn.
    /// </summary>
    public enum Orientation { Vertical, Horizontal }

    public class Control : FrameworkElement
    {
        bool isEnabled = true;
        public bool IsEnabled { get => isEnabled; set => Set(ref isEnabled, value); }
    }

    /// <summary>
    /// A control showing one piece of content: text or an element.
    /// </summary>
    [ContentProperty(Name = nameof(Content))]
    public class ContentControl : Control
    {
        object content;

        public object Content
        {
            get => content;
            set
            {
                if (content == value)
                    return;
                content = value;
                Adopt(value);
                RaisePropertyChanged();
            }
        }

        public override IEnumerable<object> GetChildren()
        {
            if (content is UIElement element)
                yield return element;
        }
    }

    [ContentProperty(Name = nameof(Content))]
    public class UserControl : Control
    {
        UIElement content;

        public UIElement Content
        {
            get => content;
            set
            {
                content = value;
                Adopt(value);
                RaisePropertyChanged();
            }
        }

        public override IEnumerable<object> GetChildren()
        {
            if (content != null)
                yield return content;
        }
    }

    /// <summary>
    /// The elements of a panel; each added element gets the panel as its parent.
    /// </summary>
    public sealed class UIElementCollection : Collection<UIElement>
    {
        readonly FrameworkElement owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            if (item is FrameworkElement fe)
                fe.Parent = owner;
        }

        protected override void SetItem(int index, UIElement item)
        {
            base.SetItem(index, item);
            if (item is FrameworkElement fe)
                fe.Parent = owner;
        }
    }

    [ContentProperty(Name = nameof(Children))]
    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; }

        public override IEnumerable<object> GetChildren() => Children;
    }

    public class RowDefinition : DependencyObject
    {
        public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star);
    }

    /// <summary>
    /// A panel with rows (accepted, no layout: its elements print in order).
    /// </summary>
    public class Grid : Panel
    {
        public IList<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        /// <summary>
        /// This stub ignores both arguments and stores nothing, while in UWP it sets the Grid.Row
        /// attached property that places the element in a row.
        /// </summary>
        public static void SetRow(FrameworkElement element, int value) { }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    /// <summary>
    /// In this stub, XAML content of a TextBlock goes to Text, while in UWP the content property of
    /// TextBlock is Inlines.
    /// </summary>
    [ContentProperty(Name = nameof(Text))]
    public class TextBlock : FrameworkElement
    {
        string text = string.Empty;
        public string Text { get => text; set => Set(ref text, value ?? string.Empty); }
    }

    public class TextBox : Control
    {
        string text = string.Empty;
        public string Text { get => text; set => Set(ref text, value ?? string.Empty); }
    }

    public class PasswordBox : Control
    {
        string password = string.Empty;
        public string Password { get => password; set => Set(ref password, value ?? string.Empty); }
    }

    public class ToggleSwitch : Control
    {
        bool isOn;

        public bool IsOn
        {
            get => isOn;
            set
            {
                if (Set(ref isOn, value))
                    Toggled?.Invoke(this, new RoutedEventArgs());
            }
        }

        public object Header { get; set; }

        public event RoutedEventHandler Toggled;
    }

    public class ProgressBar : Primitives.RangeBase
    {
        public ProgressBar()
        {
            Maximum = 100;
        }

        bool isIndeterminate;
        public bool IsIndeterminate { get => isIndeterminate; set => Set(ref isIndeterminate, value); }
    }

    /// <summary>
    /// The items of an items control.
    /// </summary>
    public sealed class ItemCollection : ObservableCollection<object>
    {
    }

    /// <summary>
    /// A list of items, from ItemsSource or else Items, each shown through ItemTemplate.
    /// </summary>
    [ContentProperty(Name = nameof(Items))]
    public class ItemsControl : Control
    {
        object itemsSource;
        DataTemplate itemTemplate;

        public ItemCollection Items { get; } = new ItemCollection();
        public object ItemsSource { get => itemsSource; set => Set(ref itemsSource, value); }
        public DataTemplate ItemTemplate { get => itemTemplate; set => Set(ref itemTemplate, value); }

        /// <summary>
        /// The items shown: ItemsSource's when set, else Items.
        /// </summary>
        internal IEnumerable<object> ShownItems()
        {
            var source = itemsSource as global::System.Collections.IEnumerable ?? Items;
            var list = new List<object>();
            foreach (var item in source)
                list.Add(item);
            return list;
        }
    }

    public class ListView : ItemsControl
    {
    }

    public class IconElement : FrameworkElement
    {
    }

    public class SymbolIcon : IconElement
    {
        Symbol symbol;

        public Symbol Symbol { get => symbol; set => Set(ref symbol, value); }
    }

    /// <summary>
    /// This stub declares only these five names, numbered from zero, while the UWP Symbol enum has
    /// many more.
    /// </summary>
    public enum Symbol
    {
        Map, Setting, Home, Contact, Account,
    }

    public class ScrollViewer : ContentControl
    {
    }

    [ContentProperty(Name = nameof(Content))]
    public class ContentPresenter : FrameworkElement
    {
        object content;

        public object Content
        {
            get => content;
            set
            {
                content = value;
                Adopt(value);
                RaisePropertyChanged();
            }
        }

        public override IEnumerable<object> GetChildren()
        {
            if (content is UIElement element)
                yield return element;
        }
    }

    public class Button : Primitives.ButtonBase
    {
    }

    /// <summary>
    /// A command of a command bar or page header: a label.
    /// </summary>
    public class AppBarButton : Button
    {
        string label;
        public string Label { get => label; set => Set(ref label, value); }
    }
}
