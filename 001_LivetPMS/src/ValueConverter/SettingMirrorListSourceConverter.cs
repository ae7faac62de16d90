/*
 * Converts between SettingMirrorEnum values and localized display strings from Resources for WPF
 * bindings. Convert gives each of the eight named members its own resource string, and ConvertBack
 * checks the incoming string against the same eight strings. The two directions must stay in step,
 * so a new member needs a case in Convert and a check in ConvertBack. Null input in either
 * direction returns DependencyProperty.UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LivetPMS.Properties;

namespace LivetPMS.ValueConverter
{
    /**
     * SettingMirrorEnum -> String
     */
    [ValueConversion(typeof (SettingMirrorEnum), typeof (string))]
    public class SettingMirrorListSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // As with the other list converters, this accepts the enum or an integral value;
                // any other type makes Enum.ToObject throw.
                var _enum = (SettingMirrorEnum) Enum.ToObject(typeof (SettingMirrorEnum), value);
                // A number that has no named member fails this test and is shown with the generic
                // undefined-status text.
                if (Enum.IsDefined(typeof (SettingMirrorEnum), _enum))
                {
                    switch (_enum)
                    {
                        case SettingMirrorEnum.NORMAL:
                            return Resources.DesignEdit_Setting_Mirror_Normal;

                        case SettingMirrorEnum.ROTATION_90:
                            return Resources.DesignEdit_Setting_Mirror_Rotation90;

                        case SettingMirrorEnum.ROTATION_180:
                            return Resources.DesignEdit_Setting_Mirror_Rotation180;

                        case SettingMirrorEnum.ROTATION_270:
                            return Resources.DesignEdit_Setting_Mirror_Rotation270;

                        case SettingMirrorEnum.REVERSE:
                            return Resources.DesignEdit_Setting_Mirror_Reverse;

                        case SettingMirrorEnum.REVERSE_90:
                            return Resources.DesignEdit_Setting_Mirror_Reverse90;

                        case SettingMirrorEnum.REVERSE_180:
                            return Resources.DesignEdit_Setting_Mirror_Reverse180;

                        case SettingMirrorEnum.REVERSE_270:
                            return Resources.DesignEdit_Setting_Mirror_Reverse270;
                    }
                    // This line is reached only when a defined member has no case in the switch
                    // above.
                    return Resources.EmbMachineStatus_Undefine;
                }
                return Resources.EmbMachineStatus_Undefine;
            }
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value != null) && (value is string))
            {
                // The checks run in declaration order and the first match wins, so if two resource
                // strings were equal, the later member could never be returned.
                if (Resources.DesignEdit_Setting_Mirror_Normal.Equals((string) value))
                {
                    return SettingMirrorEnum.NORMAL;
                }
                if (Resources.DesignEdit_Setting_Mirror_Rotation90.Equals((string) value))
                {
                    return SettingMirrorEnum.ROTATION_90;
                }
                if (Resources.DesignEdit_Setting_Mirror_Rotation180.Equals((string) value))
                {
                    return SettingMirrorEnum.ROTATION_180;
                }
                if (Resources.DesignEdit_Setting_Mirror_Rotation270.Equals((string) value))
                {
                    return SettingMirrorEnum.ROTATION_270;
                }
                if (Resources.DesignEdit_Setting_Mirror_Reverse.Equals((string) value))
                {
                    return SettingMirrorEnum.REVERSE;
                }
                if (Resources.DesignEdit_Setting_Mirror_Reverse90.Equals((string) value))
                {
                    return SettingMirrorEnum.REVERSE_90;
                }
                if (Resources.DesignEdit_Setting_Mirror_Reverse180.Equals((string) value))
                {
                    return SettingMirrorEnum.REVERSE_180;
                }
                if (Resources.DesignEdit_Setting_Mirror_Reverse270.Equals((string) value))
                {
                    return SettingMirrorEnum.REVERSE_270;
                }
                // Any string that matches no mirror text becomes NORMAL. This includes the
                // undefined-status text that Convert can produce, so a display of an undefined
                // value round-trips to NORMAL.
                return SettingMirrorEnum.NORMAL;
            }
            // Non-string input, such as a boxed enum, also ends here.
            return DependencyProperty.UnsetValue;
        }
    }
}
