// Stand-in for Windows.UI.Xaml (UWP): the element base classes as plain classes with property-change
// notification, a parent link and the children the console screen prints; no layout.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
    /// <summary>
    /// Base of every element: the dispatcher of the one window and change notification for its properties.
    /// </summary>
    public class DependencyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The dispatcher of the window's UI thread.
        /// </summary>
        public CoreDispatcher Dispatcher => CoreDispatcher.Main;

        /// <summary>
        /// Stores a property value and raises PropertyChanged when it differs.
        /// </summary>
        protected bool Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raises PropertyChanged for a property.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public enum Visibility { Visible, Collapsed }

    public enum ElementTheme { Default, Light, Dark }

    public enum ApplicationTheme { Light, Dark }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    /// <summary>
    /// An element of the visual tree: visibility and the children the console screen prints.
    /// </summary>
    public class UIElement : DependencyObject
    {
        Visibility visibility;
        public Visibility Visibility { get => visibility; set => Set(ref visibility, value); }

        /// <summary>
        /// The elements shown inside this one, in order; custom controls override it.
        /// </summary>
        public virtual IEnumerable<object> GetChildren()
        {
            yield break;
        }
    }

    /// <summary>
    /// An element with a name, a data context inherited from its parent, resources and a theme.
    /// </summary>
    public class FrameworkElement : UIElement
    {
        string name;
        object dataContext;
        bool hasDataContext;
        DependencyObject parent;
        ElementTheme requestedTheme;
        ResourceDictionary resources;

        public event RoutedEventHandler Loaded;

        public string Name { get => name; set => Set(ref name, value); }

        public DependencyObject Parent
        {
            get => parent;
            internal set
            {
                if (parent == value)
                    return;
                parent = value;
                if (!hasDataContext)
                    NotifyDataContextChanged();
            }
        }

        /// <summary>
        /// The element's own data context, else its parent's.
        /// </summary>
        public object DataContext
        {
            get => hasDataContext ? dataContext : (parent as FrameworkElement)?.DataContext;
            set
            {
                dataContext = value;
                hasDataContext = true;
                NotifyDataContextChanged();
            }
        }

        public ResourceDictionary Resources { get => resources ?? (resources = new ResourceDictionary()); set => resources = value; }

        internal bool HasResources => resources != null;

        public ElementTheme RequestedTheme { get => requestedTheme; set => Set(ref requestedTheme, value); }

        /// <summary>
        /// The width asked for (accepted, no layout).
        /// </summary>
        public double Width { get; set; } = double.NaN;

        void NotifyDataContextChanged()
        {
            RaisePropertyChanged(nameof(DataContext));
            foreach (var child in GetChildren())
            {
                if (child is FrameworkElement fe && !fe.hasDataContext)
                    fe.NotifyDataContextChanged();
            }
        }

        /// <summary>
        /// Makes this element the parent of a child element.
        /// </summary>
        internal protected void Adopt(object child)
        {
            if (child is FrameworkElement fe)
                fe.Parent = this;
        }

        /// <summary>
        /// Raises Loaded on this element and the elements inside it.
        /// </summary>
        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
            foreach (var child in GetChildren())
                (child as FrameworkElement)?.RaiseLoaded();
        }
    }

    public enum GridUnitType { Auto, Pixel, Star }

    /// <summary>
    /// The size of a grid row or column (accepted, no layout).
    /// </summary>
    public struct GridLength
    {
        public double Value { get; }
        public GridUnitType GridUnitType { get; }

        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        /// <summary>
        /// Reads "Auto", "*", "2*" or a number of pixels.
        /// </summary>
        public static GridLength Parse(string s)
        {
            s = s.Trim();
            if (s.Equals("Auto", StringComparison.OrdinalIgnoreCase))
                return new GridLength(1, GridUnitType.Auto);
            if (s.EndsWith("*"))
                return new GridLength(s.Length == 1 ? 1 : double.Parse(s.TrimEnd('*'), global::System.Globalization.CultureInfo.InvariantCulture), GridUnitType.Star);
            return new GridLength(double.Parse(s, global::System.Globalization.CultureInfo.InvariantCulture), GridUnitType.Pixel);
        }
    }
}
