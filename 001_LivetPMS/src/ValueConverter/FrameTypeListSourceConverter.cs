/*
 * Maps FrameTypeListSource members to resource display strings and back for WPF bindings. Convert
 * accepts a member or its integral value and looks up one resource text per member. ConvertBack
 * matches a string against the same seven texts. Unlike the frame shape converter, text that
 * matches nothing is not mapped to a default member.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LivetPMS.Properties;

namespace LivetPMS.ValueConverter {
    /// <summary>
    /// Enumで定義したフレーム種別リストのデータ変換クラス
    /// </summary>
    [ValueConversion(typeof(FrameTypeListSource), typeof(string))]
    public class FrameTypeListSourceConverter : IValueConverter {
        /// <summary>
        /// フレーム種別プロパティ ⇒ リソース変換
        /// </summary>
        /// <param name="value">the value to produce. May be null</param>
        /// <param name="targetType">未使用</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>リソースで定義したフレーム種別データ（文字列）</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Null cannot become an enum and returns UnsetValue, so the target shows the binding's
            // FallbackValue or its default.
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Enum.ToObject throws for input that is neither a member nor an integral number;
            // IsDefined then filters out numbers with no named member.
            var e = (FrameTypeListSource)Enum.ToObject(typeof(FrameTypeListSource), value);

            if (!Enum.IsDefined(typeof(FrameTypeListSource), e)) {
                return DependencyProperty.UnsetValue;
            }

            // A member added to the enum needs a case here and a matching check in ConvertBack;
            // otherwise Convert returns UnsetValue for it and its text cannot be read back.
            switch (e) {
                case FrameTypeListSource.unspecified:
                    return Properties.Resources.FrameType_Unspecified;
                case FrameTypeListSource.Tubular:
                    return Properties.Resources.FrameType_Tubular;
                case FrameTypeListSource.Cap:
                    return Properties.Resources.FrameType_Cap;
                case FrameTypeListSource.Border:
                    return Properties.Resources.FrameType_Border;
                case FrameTypeListSource.Clamp:
                    return Properties.Resources.FrameType_Clamp;
                case FrameTypeListSource.Custom:
                    return Properties.Resources.FrameType_Custom;
                case FrameTypeListSource.etc:
                    return Properties.Resources.FrameType_Etc;
            }

            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// リソース ⇒ フレーム種別プロパティ変換 
        /// </summary>
        /// <param name="value">the value that is produced by the binding target.</param>
        /// <param name="targetType">未使用</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>Enumで定義したフレーム種別データ（整数値）</returns>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {

            // Only strings are converted; a member or number coming from the target gives
            // UnsetValue.
            if (value == null || !(value is string)) {
                return DependencyProperty.UnsetValue;
            }

            // Comparison is ordinal and case-sensitive, and the checks run in order, so the first
            // equal resource text decides. For example, the text of FrameType_Clamp fails the
            // first four checks and returns Clamp.
            if (Properties.Resources.FrameType_Unspecified.Equals((string)value)) {
                return FrameTypeListSource.unspecified;
            }

            if (Properties.Resources.FrameType_Tubular.Equals((string)value)) {
                return FrameTypeListSource.Tubular;
            }

            if (Properties.Resources.FrameType_Cap.Equals((string)value)) {
                return FrameTypeListSource.Cap;
            }

            if (Properties.Resources.FrameType_Border.Equals((string)value)) {
                return FrameTypeListSource.Border;
            }

            if (Properties.Resources.FrameType_Clamp.Equals((string)value)) {
                return FrameTypeListSource.Clamp;
            }

            if (Properties.Resources.FrameType_Custom.Equals((string)value)) {
                return FrameTypeListSource.Custom;
            }

            if (Properties.Resources.FrameType_Etc.Equals((string)value)) {
                return FrameTypeListSource.etc;
            }

            // Unmatched text, such as a display string from another resource culture, returns
            // UnsetValue, so the source receives no converted value.
            return DependencyProperty.UnsetValue;
        }
    }
}
