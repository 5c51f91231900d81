// Stand-in for Template10.Converters.ValueWhenConverter: Value when the bound value equals When,
// else Otherwise. XAML attributes arrive as strings, so values are also compared by their text.
using System;
using Windows.UI.Xaml.Data;

namespace Template10.Converters
{
    public class ValueWhenConverter : IValueConverter
    {
        public object When { get; set; }
        public object Value { get; set; }
        public object Otherwise { get; set; }

        /// <summary>
        /// Value or Otherwise, converted to the target type when it is text and the target an enum.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var same = Equals(value, When) || string.Equals(value?.ToString(), When?.ToString(), StringComparison.OrdinalIgnoreCase);
            var result = same ? Value : Otherwise;
            if (result is string text && targetType != null && targetType.IsEnum)
                return Enum.Parse(targetType, text, true);
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
