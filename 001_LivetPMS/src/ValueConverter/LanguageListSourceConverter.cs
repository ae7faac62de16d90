/*
 * Converts between LanguageEnum values and their member-name strings for WPF bindings. Any input
 * that is not null but has no match falls back to ENGLISH in both directions, and null yields
 * DependencyProperty.UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LivetPMS.Models;
using LivetPMS.Properties;

namespace LivetPMS.ValueConverter
{
    /**
     * LanguageEnum -> String
     */
    [ValueConversion(typeof(LanguageEnum), typeof(string))]
    public class LanguageListSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // Enum.ToObject accepts either the enum itself or an integral number, so a bound
                // int also works; any other type makes it throw an ArgumentException.
                var _enum = (LanguageEnum)Enum.ToObject(typeof(LanguageEnum), value);
                if (Enum.IsDefined(typeof(LanguageEnum), _enum))
                {
                    switch (_enum)
                    {
                        case LanguageEnum.ENGLISH:
                            return LanguageEnum.ENGLISH.ToString();

                        case LanguageEnum.JAPANESE:
                            return LanguageEnum.JAPANESE.ToString();
                    }
                    return LanguageEnum.ENGLISH.ToString();
                }
                return LanguageEnum.ENGLISH.ToString();
            }
            // UnsetValue tells the binding that no value was produced, so its FallbackValue or the
            // property default is used.
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value != null) && (value is string))
            {
                // Equals is ordinal and case-sensitive, so "japanese" matches nothing and comes
                // back as ENGLISH.
                if (LanguageEnum.ENGLISH.ToString().Equals((string)value))
                {
                    return LanguageEnum.ENGLISH;
                }
                if (LanguageEnum.JAPANESE.ToString().Equals((string)value))
                {
                    return LanguageEnum.JAPANESE;
                }

                return LanguageEnum.ENGLISH;
            }
            return DependencyProperty.UnsetValue;
        }
    }
}
