/*
 * Converts PmsStatusEnum values to localized status texts and back for WPF bindings, following the
 * same pattern as the machine status converter. Numbers without a named member and unmatched texts
 * both map to the Unknown status rather than to UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LivetPMS.Properties;

namespace LivetPMS.ValueConverter {
    /// <summary>
    /// Enumで定義したインプリム機のステータスのデータ変換クラス
    /// </summary>
    [ValueConversion(typeof(PmsStatusEnum), typeof(string))]
    public class PmsStatusListSourceConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Enum.ToObject throws for anything other than a member or an integral number; null
            // has already been handled above.
            var e = (PmsStatusEnum)Enum.ToObject(typeof(PmsStatusEnum), value);

            // A number with no named member displays as the Unknown text instead of UnsetValue.
            if (!Enum.IsDefined(typeof(PmsStatusEnum), e)) {
                return Properties.Resources.PmsMachineStatus_Unknown;
            }

            switch (e) {
                case PmsStatusEnum.Waiting:
                    return Properties.Resources.PmsMachineStatus_Waiting;
                case PmsStatusEnum.Running:
                    return Properties.Resources.PmsMachineStatus_Running;
                case PmsStatusEnum.Operation:
                    return Properties.Resources.PmsMachineStatus_Operation;
                case PmsStatusEnum.Sending:
                    return Properties.Resources.PmsMachineStatus_Sending;
                case PmsStatusEnum.Other:
                    return Properties.Resources.PmsMachineStatus_Other;
                // Unknown and the default branch share one text, so a defined member without its
                // own case also shows as Unknown.
                case PmsStatusEnum.Unknown:
                default:
                    return Properties.Resources.PmsMachineStatus_Unknown;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {

            if (value == null || !(value is string)) {
                return DependencyProperty.UnsetValue;
            }

            if (Properties.Resources.PmsMachineStatus_Waiting.Equals((string)value)) {
                return PmsStatusEnum.Waiting;
            }

            if (Properties.Resources.PmsMachineStatus_Running.Equals((string)value)) {
                return PmsStatusEnum.Running;
            }

            if (Properties.Resources.PmsMachineStatus_Operation.Equals((string)value)) {
                return PmsStatusEnum.Operation;
            }

            if (Properties.Resources.PmsMachineStatus_Sending.Equals((string)value)) {
                return PmsStatusEnum.Sending;
            }

            if (Properties.Resources.PmsMachineStatus_Other.Equals((string)value)) {
                return PmsStatusEnum.Other;
            }

            // Strings that match none of the five texts, including the Unknown text itself, return
            // Unknown, so an Unknown value round-trips through Convert and ConvertBack.
            return PmsStatusEnum.Unknown;
        }
    }
}
