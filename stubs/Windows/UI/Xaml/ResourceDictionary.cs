// Stand-in for Windows.UI.Xaml (UWP): resources by key, item templates and visual states (accepted,
// no effect).
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Markup;

namespace Windows.UI.Xaml
{
    /// <summary>
    /// Resources by key.
    /// </summary>
    public class ResourceDictionary : Dictionary<object, object>
    {
        /// <summary>
        /// Resources the system theme provides, found through the application's resources.
        /// </summary>
        internal ResourceDictionary Fallback;

        public new object this[object key]
        {
            get
            {
                if (TryGetResource(key, out var value))
                    return value;
                throw new KeyNotFoundException("Resource not found: " + key);
            }
            set => base[key] = value;
        }

        /// <summary>
        /// Looks a key up in this dictionary, then in the theme's resources.
        /// </summary>
        internal bool TryGetResource(object key, out object value)
        {
            if (TryGetValue(key, out value))
                return true;
            return Fallback != null && Fallback.TryGetResource(key, out value);
        }
    }

    /// <summary>
    /// The XAML of an item's look; LoadContent builds a new element tree from it.
    /// </summary>
    [ContentProperty(Name = nameof(Template))]
    public class DataTemplate : DependencyObject
    {
        /// <summary>
        /// What the XAML loader keeps to build the content again.
        /// </summary>
        internal XamlLoader.TemplateSource Template { get; set; }

        /// <summary>
        /// Builds the template's elements; set the root's DataContext to the item it shows.
        /// </summary>
        public DependencyObject LoadContent()
        {
            return Template == null ? null : XamlLoader.LoadTemplate(Template);
        }
    }

    public sealed class VisualState : DependencyObject
    {
        public string Name { get; set; }
    }

    [ContentProperty(Name = nameof(States))]
    public sealed class VisualStateGroup : DependencyObject
    {
        public string Name { get; set; }
        public IList<VisualState> States { get; } = new List<VisualState>();
    }

    /// <summary>
    /// Visual states are kept per element and have no effect here.
    /// </summary>
    public class VisualStateManager : DependencyObject
    {
        static readonly global::System.Runtime.CompilerServices.ConditionalWeakTable<FrameworkElement, IList<VisualStateGroup>> groups = new global::System.Runtime.CompilerServices.ConditionalWeakTable<FrameworkElement, IList<VisualStateGroup>>();

        public static IList<VisualStateGroup> GetVisualStateGroups(FrameworkElement obj)
        {
            return groups.GetValue(obj, k => new List<VisualStateGroup>());
        }
    }
}
