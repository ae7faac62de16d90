/*
 * Maps SubMaterialListSource members to localized display strings from the project's resources and
 * back, for WPF bindings. Convert takes a member or its integral value. ConvertBack works like the
 * fabric material converter: it returns a member for string input and a fixed int code for member
 * or numeric input, and unmatched text falls back to etc. The texts follow the resource culture,
 * so both directions must run under the same one to round-trip.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LivetPMS.ValueConverter {
    /// <summary>付属材料一覧のデータ変換クラス
    /// 　（jaフォルダ内のresxファイルであること。）
    /// </summary>
    [ValueConversion(typeof(FabricMaterialListSource), typeof(string))]
    public class SubMaterialListSourceConverter : IValueConverter {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {

            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Enum.ToObject accepts a member or an integral number and throws for other types;
            // IsDefined then sends numbers without a named member to UnsetValue.
            var e = (SubMaterialListSource)Enum.ToObject(typeof(SubMaterialListSource), value);

            if (!Enum.IsDefined(typeof(SubMaterialListSource), e)) {
                return DependencyProperty.UnsetValue;
            }

            // There is one resource per member, and a defined member with no case here falls to
            // the UnsetValue below. The Bobbins member uses the SubMaterial_Bobbin resource.
            switch (e) {
                case SubMaterialListSource.Bobbins:
                    return Properties.Resources.SubMaterial_Bobbin;
                case SubMaterialListSource.BackingSheet:
                    return Properties.Resources.SubMaterial_BackingSheet;
                case SubMaterialListSource.ToppingSheet:
                    return Properties.Resources.SubMaterial_ToppingSheet;
                case SubMaterialListSource.Needles:
                    return Properties.Resources.SubMaterial_Needles;
                case SubMaterialListSource.Ribbon:
                    return Properties.Resources.SubMaterial_Ribbon;
                case SubMaterialListSource.Sequin:
                    return Properties.Resources.SubMaterial_Sequin;
                case SubMaterialListSource.ZigZagCode:
                    return Properties.Resources.SubMaterial_ZigZagCode;
                case SubMaterialListSource.Adhesive:
                    return Properties.Resources.SubMaterial_Adhesive;
                case SubMaterialListSource.TransferFilm:
                    return Properties.Resources.SubMaterial_TransferFilm;
                case SubMaterialListSource.etc:
                    return Properties.Resources.SubMaterial_etc;
            }

            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// The return type depends on the input: strings give a SubMaterialListSource member, while
        /// members or numbers give an int code.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {

            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Non-string input is normalized and filtered exactly as in Convert before the code
            // lookup.
            if (!(value is string)) {
                var e = (SubMaterialListSource)Enum.ToObject(typeof(SubMaterialListSource), value);

                if (!Enum.IsDefined(typeof(SubMaterialListSource), e)) {
                    return DependencyProperty.UnsetValue;
                }

                // Every code except etc is a multiple of 256, and etc is 65535. For example,
                // Sequin returns 2816 (11 × 256) and TransferFilm returns 4096 (16 × 256). The
                // value comes back as a boxed int, not as the enum.
                switch (e) {
                    case SubMaterialListSource.Bobbins:
                        return 768;
                    case SubMaterialListSource.BackingSheet:
                        return 1024;
                    case SubMaterialListSource.ToppingSheet:
                        return 1280;
                    case SubMaterialListSource.Needles:
                        return 1536;
                    case SubMaterialListSource.Ribbon:
                        return 2048;
                    case SubMaterialListSource.Sequin:
                        return 2816;
                    case SubMaterialListSource.ZigZagCode:
                        return 3072;
                    case SubMaterialListSource.Adhesive:
                        return 3328;
                    case SubMaterialListSource.TransferFilm:
                        return 4096;
                    case SubMaterialListSource.etc:
                        return 65535;
                }

                // Reached only by a defined member with no case in the switch.
                return DependencyProperty.UnsetValue;
            }

            // Strings are checked in order with ordinal, case-sensitive comparison, and the first
            // equal resource text decides the member.
            if (Properties.Resources.SubMaterial_Bobbin.Equals((string)value)) {
                return SubMaterialListSource.Bobbins;
            }

            if (Properties.Resources.SubMaterial_BackingSheet.Equals((string)value)) {
                return SubMaterialListSource.BackingSheet;
            }

            if (Properties.Resources.SubMaterial_ToppingSheet.Equals((string)value)) {
                return SubMaterialListSource.ToppingSheet;
            }

            if (Properties.Resources.SubMaterial_Needles.Equals((string)value)) {
                return SubMaterialListSource.Needles;
            }

            if (Properties.Resources.SubMaterial_Ribbon.Equals((string)value)) {
                return SubMaterialListSource.Ribbon;
            }

            if (Properties.Resources.SubMaterial_Sequin.Equals((string)value)) {
                return SubMaterialListSource.Sequin;
            }

            if (Properties.Resources.SubMaterial_ZigZagCode.Equals((string)value)) {
                return SubMaterialListSource.ZigZagCode;
            }

            if (Properties.Resources.SubMaterial_Adhesive.Equals((string)value)) {
                return SubMaterialListSource.Adhesive;
            }

            if (Properties.Resources.SubMaterial_TransferFilm.Equals((string)value)) {
                return SubMaterialListSource.TransferFilm;
            }

            if (Properties.Resources.SubMaterial_etc.Equals((string)value)) {
                return SubMaterialListSource.etc;
            }

            // Unmatched text also returns etc, so a string never yields UnsetValue, and an unknown
            // text cannot be told apart from the SubMaterial_etc text afterwards.
            return SubMaterialListSource.etc;
        }
    }
}
