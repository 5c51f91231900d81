// Stand-in for Windows.UI.Xaml.Markup (UWP): the content-property attribute that the XAML loader reads
// and the exception it throws for what it does not support.
using System;

namespace Windows.UI.Xaml.Markup
{
    /// <summary>
    /// Names the property that an element's XAML children (or text) set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public string Name { get; set; }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }

        public XamlParseException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
