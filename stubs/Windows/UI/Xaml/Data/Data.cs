// Stand-in for Windows.UI.Xaml.Data (UWP): the attribute and converter interface that bindings use.
using System;

namespace Windows.UI.Xaml.Data
{
    /// <summary>
    /// Marks a type as a binding source (no effect here; every type can be bound).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class BindableAttribute : Attribute
    {
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);
        object ConvertBack(object value, Type targetType, object parameter, string language);
    }

    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }
}
