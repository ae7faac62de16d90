using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace LivetPMS.ValueConverter
{
    /// <summary>
    /// Shows a value of a chart's list (the first value) as its share in % of the list's sum (the
    /// second value).
    /// </summary>
    public class ShareOfSumConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var items = values[1] as IEnumerable<KeyValuePair<string, double>>;
            double sum = items == null ? 0 : items.Sum(x => x.Value);
            // Before the bindings resolve, the value may not be a number yet.
            return sum == 0 || !(values[0] is double) ? "0" : (100 * (double)values[0] / sum).ToString("0.#", culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
