/*
 * Converts MachineStatusEnum values to localized status texts from the project's resources and
 * back, for WPF bindings. Convert returns text for any member or integral number, using the
 * undefined-status text for numbers without a name. ConvertBack maps the seven known status texts
 * to their members and every other string to MACHINE_UNDEFINED.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LivetPMS.ValueConverter
{
    /// <summary>
    /// Enumで定義した刺繍機のステータスのデータ変換クラス
    /// </summary>
    [ValueConversion(typeof(MachineStatusEnum), typeof(string))]
    public class MachineStatusListSourceConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Enum.ToObject requires a member or an integral value; other types, such as a string,
            // make it throw.
            var e = (MachineStatusEnum)Enum.ToObject(typeof(MachineStatusEnum), value);

            // Unlike the material converters, a number with no named member is shown as the
            // undefined-status text instead of UnsetValue, so a status number without a member
            // still displays text.
            if (!Enum.IsDefined(typeof(MachineStatusEnum), e)) {
                return LivetPMS.Properties.Resources.EmbMachineStatus_Undefine;
            }

            switch (e) {
                case MachineStatusEnum.MACHINE_STOP:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_Stop;
                case MachineStatusEnum.MACHINE_NEEDLE_STOP:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_NeedleStop;
                case MachineStatusEnum.MACHINE_THREAD_BREAK:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_ThreadBreak;
                case MachineStatusEnum.MACHINE_ERROR:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_Error;
                case MachineStatusEnum.MACHINE_DRIVE:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_Drive;
                case MachineStatusEnum.MACHINE_OPERATION:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_Operation;
                case MachineStatusEnum.MACHINE_SENDING:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_Sending;
                // MACHINE_UNDEFINED and the default branch share the undefined text, so that text
                // is returned both for this member and for any defined member lacking its own
                // case.
                case MachineStatusEnum.MACHINE_UNDEFINED:
                default:
                    return LivetPMS.Properties.Resources.EmbMachineStatus_Undefine;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {

            // Null and non-string values return UnsetValue; only strings are matched below.
            if (value == null || !(value is string)) {
                return DependencyProperty.UnsetValue;
            }

            // Comparison is ordinal and case-sensitive, in the order shown, and the first resource
            // text that equals the input wins.
            if (LivetPMS.Properties.Resources.EmbMachineStatus_Stop.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_STOP;
            }

            if (LivetPMS.Properties.Resources.EmbMachineStatus_NeedleStop.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_NEEDLE_STOP;
            }

            if (LivetPMS.Properties.Resources.EmbMachineStatus_ThreadBreak.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_THREAD_BREAK;
            }

            if (LivetPMS.Properties.Resources.EmbMachineStatus_Error.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_ERROR;
            }

            if (LivetPMS.Properties.Resources.EmbMachineStatus_Drive.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_DRIVE;
            }

            if (LivetPMS.Properties.Resources.EmbMachineStatus_Operation.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_OPERATION;
            }

            if (LivetPMS.Properties.Resources.EmbMachineStatus_Sending.Equals((string)value)) {
                return MachineStatusEnum.MACHINE_SENDING;
            }

            // Any other text, including the EmbMachineStatus_Undefine text itself, returns
            // MACHINE_UNDEFINED, which keeps a Convert then ConvertBack round trip stable for
            // undefined statuses.
            return MachineStatusEnum.MACHINE_UNDEFINED;
        }
    }
}
