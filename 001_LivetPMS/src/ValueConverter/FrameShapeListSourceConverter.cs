/*
 * Maps FrameShapeListSource members to resource display strings, and resource strings back to
 * members, for WPF bindings. Convert accepts a member or its number, while ConvertBack accepts
 * only strings. Both directions use the same four resource texts, so values round-trip as long as
 * one resource culture is in effect.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LivetPMS.Properties;

namespace LivetPMS.ValueConverter {
    /// <summary>
    /// Enumで定義したフレーム形状リストのデータ変換変換クラス
    /// </summary>
    [ValueConversion(typeof(FrameShapeListSource), typeof(string))]
    public class FrameShapeListSourceConverter : IValueConverter {
        /// <summary>
        /// フレーム形状プロパティ ⇒ リソース変 換
        /// </summary>
        /// <param name="value">the value to produce. May be null</param>
        /// <param name="targetType">未使用</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>リソースで定義したフレーム形状データ（文字列）</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Enum.ToObject takes a member or an integral number and throws for other types such
            // as a string; IsDefined then rejects numbers with no named member, returning
            // UnsetValue.
            var e = (FrameShapeListSource)Enum.ToObject(typeof(FrameShapeListSource), value);

            if (!Enum.IsDefined(typeof(FrameShapeListSource), e)) {
                return DependencyProperty.UnsetValue;
            }

            switch (e) {
                case FrameShapeListSource.unspecified:
                    return Properties.Resources.FrameShape_Unspecified;
                case FrameShapeListSource.Round:
                    return Properties.Resources.FrameShape_Round;
                case FrameShapeListSource.Square:
                    return Properties.Resources.FrameShape_Square;
                case FrameShapeListSource.etc:
                    return Properties.Resources.FrameShape_Etc;
            }

            // Reached only if a defined member has no case in the switch.
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// リソース ⇒ フレーム形状形状プロパティ変換 
        /// </summary>
        /// <param name="value">the value that is produced by the binding target.</param>
        /// <param name="targetType">未使用</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>Enumで定義したフレーム形状データ（整数値）</returns>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {

            // Non-string input, such as a member sent back by the target, is not converted and
            // yields UnsetValue.
            if (value == null || !(value is string)) {
                return DependencyProperty.UnsetValue;
            }

            // Checks run in order with ordinal, case-sensitive comparison, and the first resource
            // text that equals the input decides the member.
            if (Properties.Resources.FrameShape_Unspecified.Equals((string)value)) {
                return FrameShapeListSource.unspecified;
            }

            if (Properties.Resources.FrameShape_Round.Equals((string)value)) {
                return FrameShapeListSource.Round;
            }

            if (Properties.Resources.FrameShape_Square.Equals((string)value)) {
                return FrameShapeListSource.Square;
            }

            if (Properties.Resources.FrameShape_Etc.Equals((string)value)) {
                return FrameShapeListSource.etc;
            }

            // Unmatched text falls back to unspecified, so a string never yields UnsetValue, and
            // an unmatched string gives the same result as the FrameShape_Unspecified text.
            return FrameShapeListSource.unspecified;
        }
    }
}
