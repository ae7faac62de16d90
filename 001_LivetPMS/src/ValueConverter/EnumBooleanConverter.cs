using System;
using System.Globalization;
using System.Windows.Data;

namespace LivetPMS.ValueConverter
{
    /// <summary>
    /// Binds a radio button to an enum property: checked when the value's name is the parameter,
    /// and checking it sets the value of that name.
    /// </summary>
    public class EnumBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter;
        }

        /// <summary>
        /// Unchecking sets nothing; the radio button that is checked instead sets the value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }
    }
}
