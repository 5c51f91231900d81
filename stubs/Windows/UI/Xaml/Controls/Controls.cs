// Stand-in for Windows.UI.Xaml.Controls (UWP): the controls the app's pages use, as plain classes with
// change notification; no layout or drawing (the console screen prints them).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class Control : FrameworkElement
    {
        bool isEnabled = true;
        public bool IsEnabled { get => isEnabled; set => Set(ref isEnabled, value); }
        public double FontSize { get; set; } = 15;
        public Brush Foreground { get; set; }
        public Brush Background { get; set; }
        public Thickness Padding { get; set; }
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
        public Brush Background { get; set; }

        public override IEnumerable<object> GetChildren() => Children;
    }

    public class RowDefinition : DependencyObject
    {
        public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star);
    }

    public class ColumnDefinition : DependencyObject
    {
        public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star);
    }

    /// <summary>
    /// A panel with rows and columns (accepted, no layout: its elements print in order).
    /// </summary>
    public class Grid : Panel
    {
        public IList<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public IList<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public static void SetRow(FrameworkElement element, int value) { }
        public static void SetColumn(FrameworkElement element, int value) { }
        public static void SetRowSpan(FrameworkElement element, int value) { }
        public static void SetColumnSpan(FrameworkElement element, int value) { }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    [ContentProperty(Name = nameof(Child))]
    public class Border : FrameworkElement
    {
        UIElement child;

        public UIElement Child
        {
            get => child;
            set
            {
                child = value;
                Adopt(value);
            }
        }

        public Brush Background { get; set; }
        public Thickness Padding { get; set; }

        public override IEnumerable<object> GetChildren()
        {
            if (child != null)
                yield return child;
        }
    }

    [ContentProperty(Name = nameof(Text))]
    public class TextBlock : FrameworkElement
    {
        string text = string.Empty;
        public string Text { get => text; set => Set(ref text, value ?? string.Empty); }
        public double FontSize { get; set; } = 15;
        public TextWrapping TextWrapping { get; set; } = TextWrapping.NoWrap;
        public Brush Foreground { get; set; }
    }

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextBox : Control
    {
        string text = string.Empty;

        public string Text
        {
            get => text;
            set
            {
                if (Set(ref text, value ?? string.Empty))
                    TextChanged?.Invoke(this, new TextChangedEventArgs { OriginalSource = this });
            }
        }

        public object Header { get; set; }
        public string PlaceholderText { get; set; }
        public bool IsReadOnly { get; set; }
        public TextWrapping TextWrapping { get; set; } = TextWrapping.NoWrap;

        public event TextChangedEventHandler TextChanged;
    }

    public class PasswordBox : Control
    {
        string password = string.Empty;

        public string Password
        {
            get => password;
            set
            {
                if (Set(ref password, value ?? string.Empty))
                    PasswordChanged?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            }
        }

        public object Header { get; set; }
        public string PlaceholderText { get; set; }

        public event RoutedEventHandler PasswordChanged;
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
                    Toggled?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            }
        }

        public object Header { get; set; }
        public object OnContent { get; set; } = "On";
        public object OffContent { get; set; } = "Off";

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

    public class ProgressRing : Control
    {
        bool isActive;
        public bool IsActive { get => isActive; set => Set(ref isActive, value); }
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
        object selectedItem;
        public object SelectedItem { get => selectedItem; set => Set(ref selectedItem, value); }
    }

    public class IconElement : FrameworkElement
    {
        public Brush Foreground { get; set; }
    }

    public class SymbolIcon : IconElement
    {
        Symbol symbol;

        public SymbolIcon()
        {
        }

        public SymbolIcon(Symbol symbol)
        {
            this.symbol = symbol;
        }

        public Symbol Symbol { get => symbol; set => Set(ref symbol, value); }
    }

    public enum Symbol
    {
        Previous = 57600, Next, Play, Pause, Edit, Save, Clear, Delete, Remove, Add, Cancel, Accept, More,
        Redo, Undo, Home, Up, Forward, Back, Favorite, Camera, Setting, Video, Sync, Download, Mail,
        Find, Help, Upload, Emoji, Flag, Refresh, Globe, Contact, Account, Map, Message, Phone, Target,
        Zoom, Important, Admin, Library, Document, Folder, Permissions, World, View, List, Send, People,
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
    /// A command of a command bar or page header: a label and an icon.
    /// </summary>
    public class AppBarButton : Button
    {
        string label;
        public string Label { get => label; set => Set(ref label, value); }
        public IconElement Icon { get; set; }
    }
}
