// Stand-in for the XAML runtime loader (UWP): builds an object tree from a .xaml file.
using System;

namespace Windows.UI.Xaml.Markup
{
    static class XamlLoader
    {
        internal sealed class TemplateSource
        {
        }

        public static void LoadComponent(object component, Uri uri)
        {
            throw new NotImplementedException();
        }

        public static DependencyObject LoadTemplate(TemplateSource source)
        {
            throw new NotImplementedException();
        }
    }
}
