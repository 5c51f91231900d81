// Stand-in for Windows.UI.Xaml.Media (UWP): brushes as their colour, and the visual tree over the
// elements' children.
using System.Collections.Generic;
using System.Linq;

namespace Windows.UI.Xaml.Media
{
    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush()
        {
        }

        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    /// <summary>
    /// Walks the elements through their parents and the children they show.
    /// </summary>
    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference) => Children(reference).Count;

        public static DependencyObject GetChild(DependencyObject reference, int childIndex) => Children(reference)[childIndex];

        public static DependencyObject GetParent(DependencyObject reference) => (reference as FrameworkElement)?.Parent;

        static List<DependencyObject> Children(DependencyObject reference)
        {
            return (reference as UIElement)?.GetChildren().OfType<DependencyObject>().ToList() ?? new List<DependencyObject>();
        }
    }
}
