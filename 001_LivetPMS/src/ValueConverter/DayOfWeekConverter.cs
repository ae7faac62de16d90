/*
 * Converts between DayOfWeek values and fixed Japanese day-name strings for WPF bindings, in both
 * directions. The names are literals in the code rather than resources, so the mapping is the same
 * under any UI culture. ConvertBack accepts exactly the seven strings that Convert produces.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LivetPMS.ValueConverter {
    /// <summary>曜日プロパティ⇔コンボボックスのリソース変換クラス </summary>
    [ValueConversion(typeof(System.DayOfWeek), typeof(string))]
    public class DayOfWeekConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {

            // Anything that is not a DayOfWeek, including null or a plain integer such as 0,
            // yields UnsetValue, so the binding uses its FallbackValue or the target's default
            // value.
            if (value == null || !(value is System.DayOfWeek)) {
                return DependencyProperty.UnsetValue;
            }

            switch ((System.DayOfWeek)value) {
                case DayOfWeek.Sunday:
                    return "日曜日";
                case DayOfWeek.Monday:
                    return "月曜日";
                case DayOfWeek.Tuesday:
                    return "火曜日";
                case DayOfWeek.Wednesday:
                    return "水曜日";
                case DayOfWeek.Thursday:
                    return "木曜日";
                case DayOfWeek.Friday:
                    return "金曜日";
                case DayOfWeek.Saturday:
                    return "土曜日";
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null || !(value is string)) {
                return DependencyProperty.UnsetValue;
            }

            // Matching is exact and case-sensitive: "月曜日" returns Monday, while the same text with
            // a trailing space falls through to UnsetValue.
            switch ((string)value) {
                case "日曜日":
                    return DayOfWeek.Sunday;
                case "月曜日":
                    return DayOfWeek.Monday;
                case "火曜日":
                    return DayOfWeek.Tuesday;
                case "水曜日":
                    return DayOfWeek.Wednesday;
                case "木曜日":
                    return DayOfWeek.Thursday;
                case "金曜日":
                    return DayOfWeek.Friday;
                case "土曜日":
                    return DayOfWeek.Saturday;
            }

            return DependencyProperty.UnsetValue;
        }
    }
}
