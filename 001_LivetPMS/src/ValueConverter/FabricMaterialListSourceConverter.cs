/*
 * Maps FabricMaterialListSource members to localized display strings from the project's resources
 * and back, for WPF data binding. Convert turns a member or its number into one resource text per
 * member. ConvertBack has two paths: a string from the target is matched against the same resource
 * texts to recover the member, while a non-string value becomes a fixed integer code per member.
 * Because the texts come from Properties.Resources, they follow that class's culture setting, so
 * Convert and ConvertBack must run under the same culture for a round trip to succeed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LivetPMS.ValueConverter {
    /// <summary>
    /// Enumで定義したインプリム目的の材料リストのデータ変換クラス
    /// （jaフォルダ内のresxファイルであること。）
    /// </summary>
    [ValueConversion(typeof(FabricMaterialListSource), typeof(string))]
    public class FabricMaterialListSourceConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Null cannot be turned into an enum, so it ends conversion early with UnsetValue,
            // which makes the binding show its FallbackValue or the target's default.
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Enum.ToObject accepts a FabricMaterialListSource member or an integral number; a
            // value of any other type, such as a string, makes it throw instead of returning
            // UnsetValue.
            var e = (FabricMaterialListSource)Enum.ToObject(typeof(FabricMaterialListSource), value);

            // Enum.ToObject accepts any number even when no member carries it, so IsDefined
            // filters those out here and a number with no named member returns UnsetValue instead
            // of reaching the switch.
            if (!Enum.IsDefined(typeof(FabricMaterialListSource), e)) {
                return DependencyProperty.UnsetValue;
            }

            // Each member maps to one resource string. A member that passes IsDefined but has no
            // case below reaches the final UnsetValue, so a new enum member needs a case here, a
            // case in the numeric switch of ConvertBack, a text check there, and a resource entry.
            switch (e) {
                case FabricMaterialListSource.AIDA:
                    // Properties.Resources looks each text up through its ResourceManager using
                    // its Culture setting, so the returned string reflects the resource culture at
                    // the moment the binding converts.
                    return Properties.Resources.FabricMaterial_Aida;
                case FabricMaterialListSource.CANVAS:
                    return Properties.Resources.FabricMaterial_Canvas;
                case FabricMaterialListSource.CHIFFON:
                    return Properties.Resources.FabricMaterial_Chiffon;
                case FabricMaterialListSource.CORDUROY:
                    return Properties.Resources.FabricMaterial_Corduroy;
                case FabricMaterialListSource.COTTON:
                    return Properties.Resources.FabricMaterial_Cotton;
                case FabricMaterialListSource.PURE_COTTON:
                    return Properties.Resources.FabricMaterial_PureCotton;
                case FabricMaterialListSource.CREPE:
                    return Properties.Resources.FabricMaterial_Crepe;
                case FabricMaterialListSource.DENIM:
                    return Properties.Resources.FabricMaterial_Denim;
                case FabricMaterialListSource.EMBLEM:
                    return Properties.Resources.FabricMaterial_EMBLEM;
                case FabricMaterialListSource.FELT:
                    return Properties.Resources.FabricMaterial_Felt;
                case FabricMaterialListSource.FLEECY:
                    return Properties.Resources.FabricMaterial_Fleecy;
                case FabricMaterialListSource.GAUZE:
                    return Properties.Resources.FabricMaterial_Gauze;
                case FabricMaterialListSource.GENERIC:
                    return Properties.Resources.FabricMaterial_Generic;
                case FabricMaterialListSource.JERSEY:
                    return Properties.Resources.FabricMaterial_Jersey;
                case FabricMaterialListSource.KNIT:
                    return Properties.Resources.FabricMaterial_Knit;
                case FabricMaterialListSource.HAND_KNITS:
                    return Properties.Resources.FabricMaterial_HandKnits;
                case FabricMaterialListSource.KNIT_STRETCH:
                    return Properties.Resources.FabricMaterial_KnitStretch;
                case FabricMaterialListSource.LEATHER:
                    return Properties.Resources.FabricMaterial_Leather;
                case FabricMaterialListSource.LINEN:
                    return Properties.Resources.FabricMaterial_Linen;
                case FabricMaterialListSource.MICROFIBER:
                    return Properties.Resources.FabricMaterial_MicroFiber;
                case FabricMaterialListSource.NYLON:
                    return Properties.Resources.FabricMaterial_Nylon;
                case FabricMaterialListSource.PIQUE:
                    return Properties.Resources.FabricMaterial_Pique;
                case FabricMaterialListSource.POLY_COTTON:
                    return Properties.Resources.FabricMaterial_PolyCotton;
                case FabricMaterialListSource.POLYESTER:
                    return Properties.Resources.FabricMaterial_Polyester;
                case FabricMaterialListSource.QUILTING:
                    return Properties.Resources.FabricMaterial_Quilting;
                case FabricMaterialListSource.RACE:
                    return Properties.Resources.FabricMaterial_Race;
                case FabricMaterialListSource.RAYON:
                    return Properties.Resources.FabricMaterial_Rayon;
                case FabricMaterialListSource.SATIN:
                    return Properties.Resources.FabricMaterial_Satin;
                case FabricMaterialListSource.SILK:
                    return Properties.Resources.FabricMaterial_Silk;
                case FabricMaterialListSource.SUEDE:
                    return Properties.Resources.FabricMaterial_Suede;
                case FabricMaterialListSource.TERRY_TOWELING:
                    return Properties.Resources.FabricMaterial_TerryToweling;
                case FabricMaterialListSource.TERRY_TOWELING_STRETCH:
                    return Properties.Resources.FabricMaterial_TerryTowelingStretch;
                case FabricMaterialListSource.THAISILK:
                    return Properties.Resources.FabricMaterial_ThaiSilk;
                case FabricMaterialListSource.VELVET:
                    return Properties.Resources.FabricMaterial_Velvet;
                case FabricMaterialListSource.WOOL:
                    return Properties.Resources.FabricMaterial_Wool;
                case FabricMaterialListSource.etc:
                    return Properties.Resources.FabricMaterial_Etc;
            }

            // Reached only by a defined member that has no case in the switch above.
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// The return type depends on the input: a string yields a FabricMaterialListSource member,
        /// while a member or number yields a plain int code, so the bound source property has to
        /// accept whichever of the two the target sends.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {

            // Null returns UnsetValue before either path runs.
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // Non-string input takes the numeric path and is normalized through Enum.ToObject and
            // IsDefined exactly as in Convert, so a member or an integral value is expected here
            // too.
            if (!(value is string)) {
                var e = (FabricMaterialListSource)Enum.ToObject(typeof(FabricMaterialListSource), value);

                // Numbers with no named member are dropped before the switch, as in Convert.
                if (!Enum.IsDefined(typeof(FabricMaterialListSource), e)) {
                    return DependencyProperty.UnsetValue;
                }

                // Most codes are multiples of 256, and a few sit one or two above another member's
                // code. COTTON is 1280 and PURE_COTTON 1281. KNIT is 3584, HAND_KNITS 3585 and
                // KNIT_STRETCH 3586. POLYESTER is 5120 and POLY_COTTON 5121. The result is a boxed
                // int, not the enum type.
                switch (e) {
                    case FabricMaterialListSource.AIDA:
                        return 256;
                    case FabricMaterialListSource.CANVAS:
                        return 512;
                    case FabricMaterialListSource.CHIFFON:
                        return 768;
                    case FabricMaterialListSource.CORDUROY:
                        return 1024;
                    case FabricMaterialListSource.COTTON:
                        return 1280;
                    case FabricMaterialListSource.PURE_COTTON:
                        return 1281;
                    case FabricMaterialListSource.CREPE:
                        return 1536;
                    case FabricMaterialListSource.DENIM:
                        return 1792;
                    case FabricMaterialListSource.EMBLEM:
                        return 2048;
                    case FabricMaterialListSource.FELT:
                        return 2304;
                    case FabricMaterialListSource.FLEECY:
                        return 2560;
                    case FabricMaterialListSource.GAUZE:
                        return 2816;
                    case FabricMaterialListSource.GENERIC:
                        return 3072;
                    case FabricMaterialListSource.JERSEY:
                        return 3328;
                    case FabricMaterialListSource.KNIT:
                        return 3584;
                    case FabricMaterialListSource.HAND_KNITS:
                        return 3585;
                    case FabricMaterialListSource.KNIT_STRETCH:
                        return 3586;
                    case FabricMaterialListSource.LEATHER:
                        return 3840;
                    case FabricMaterialListSource.LINEN:
                        return 4096;
                    case FabricMaterialListSource.MICROFIBER:
                        return 4352;
                    case FabricMaterialListSource.NYLON:
                        return 4608;
                    case FabricMaterialListSource.PIQUE:
                        return 4864;
                    case FabricMaterialListSource.POLY_COTTON:
                        return 5121;
                    case FabricMaterialListSource.POLYESTER:
                        return 5120;
                    case FabricMaterialListSource.QUILTING:
                        return 5376;
                    case FabricMaterialListSource.RACE:
                        return 5632;
                    case FabricMaterialListSource.RAYON:
                        return 5888;
                    case FabricMaterialListSource.SATIN:
                        return 6144;
                    case FabricMaterialListSource.SILK:
                        return 6400;
                    case FabricMaterialListSource.SUEDE:
                        return 6656;
                    case FabricMaterialListSource.TERRY_TOWELING:
                        return 6912;
                    case FabricMaterialListSource.TERRY_TOWELING_STRETCH:
                        return 6913;
                    case FabricMaterialListSource.THAISILK:
                        return 7168;
                    case FabricMaterialListSource.VELVET:
                        return 7424;
                    case FabricMaterialListSource.WOOL:
                        return 7680;
                    case FabricMaterialListSource.etc:
                        // etc returns 65535, well above every other code in this switch.
                        return 65535;
                }

                // Reached only by a defined member with no case in the switch above.
                return DependencyProperty.UnsetValue;
            }

            // String input is compared in order against each resource text with ordinal,
            // case-sensitive String.Equals, and the first match wins, so if two resources held the
            // same text the earlier check would decide. For example, the text equal to
            // FabricMaterial_Canvas fails the Aida check and returns CANVAS.
            if (Properties.Resources.FabricMaterial_Aida.Equals((string)value)) {
                return FabricMaterialListSource.AIDA;
            }

            if (Properties.Resources.FabricMaterial_Canvas.Equals((string)value)) {
                return FabricMaterialListSource.CANVAS;
            }

            if (Properties.Resources.FabricMaterial_Chiffon.Equals((string)value)) {
                return FabricMaterialListSource.CHIFFON;
            }

            if (Properties.Resources.FabricMaterial_Corduroy.Equals((string)value)) {
                return FabricMaterialListSource.CORDUROY;
            }

            if (Properties.Resources.FabricMaterial_Cotton.Equals((string)value)) {
                return FabricMaterialListSource.COTTON;
            }

            if (Properties.Resources.FabricMaterial_PureCotton.Equals((string)value)) {
                return FabricMaterialListSource.PURE_COTTON;
            }

            if (Properties.Resources.FabricMaterial_Crepe.Equals((string)value)) {
                return FabricMaterialListSource.CREPE;
            }

            if (Properties.Resources.FabricMaterial_Denim.Equals((string)value)) {
                return FabricMaterialListSource.DENIM;
            }

            if (Properties.Resources.FabricMaterial_EMBLEM.Equals((string)value)) {
                return FabricMaterialListSource.EMBLEM;
            }

            if (Properties.Resources.FabricMaterial_Felt.Equals((string)value)) {
                return FabricMaterialListSource.FELT;
            }

            if (Properties.Resources.FabricMaterial_Fleecy.Equals((string)value)) {
                return FabricMaterialListSource.FLEECY;
            }

            if (Properties.Resources.FabricMaterial_Gauze.Equals((string)value)) {
                return FabricMaterialListSource.GAUZE;
            }

            if (Properties.Resources.FabricMaterial_Generic.Equals((string)value)) {
                return FabricMaterialListSource.GENERIC;
            }

            if (Properties.Resources.FabricMaterial_Jersey.Equals((string)value)) {
                return FabricMaterialListSource.JERSEY;
            }

            if (Properties.Resources.FabricMaterial_Knit.Equals((string)value)) {
                return FabricMaterialListSource.KNIT;
            }

            if (Properties.Resources.FabricMaterial_HandKnits.Equals((string)value)) {
                return FabricMaterialListSource.HAND_KNITS;
            }

            if (Properties.Resources.FabricMaterial_KnitStretch.Equals((string)value)) {
                return FabricMaterialListSource.KNIT_STRETCH;
            }

            if (Properties.Resources.FabricMaterial_Leather.Equals((string)value)) {
                return FabricMaterialListSource.LEATHER;
            }

            if (Properties.Resources.FabricMaterial_Linen.Equals((string)value)) {
                return FabricMaterialListSource.LINEN;
            }

            if (Properties.Resources.FabricMaterial_MicroFiber.Equals((string)value)) {
                return FabricMaterialListSource.MICROFIBER;
            }

            if (Properties.Resources.FabricMaterial_Nylon.Equals((string)value)) {
                return FabricMaterialListSource.NYLON;
            }

            if (Properties.Resources.FabricMaterial_Pique.Equals((string)value)) {
                return FabricMaterialListSource.PIQUE;
            }

            if (Properties.Resources.FabricMaterial_PolyCotton.Equals((string)value)) {
                return FabricMaterialListSource.POLY_COTTON;
            }

            if (Properties.Resources.FabricMaterial_Polyester.Equals((string)value)) {
                return FabricMaterialListSource.POLYESTER;
            }

            if (Properties.Resources.FabricMaterial_Quilting.Equals((string)value)) {
                return FabricMaterialListSource.QUILTING;
            }

            if (Properties.Resources.FabricMaterial_Race.Equals((string)value)) {
                return FabricMaterialListSource.RACE;
            }

            if (Properties.Resources.FabricMaterial_Rayon.Equals((string)value)) {
                return FabricMaterialListSource.RAYON;
            }

            if (Properties.Resources.FabricMaterial_Satin.Equals((string)value)) {
                return FabricMaterialListSource.SATIN;
            }

            if (Properties.Resources.FabricMaterial_Silk.Equals((string)value)) {
                return FabricMaterialListSource.SILK;
            }

            if (Properties.Resources.FabricMaterial_Suede.Equals((string)value)) {
                return FabricMaterialListSource.SUEDE;
            }

            if (Properties.Resources.FabricMaterial_TerryToweling.Equals((string)value)) {
                return FabricMaterialListSource.TERRY_TOWELING;
            }

            if (Properties.Resources.FabricMaterial_TerryTowelingStretch.Equals((string)value)) {
                return FabricMaterialListSource.TERRY_TOWELING_STRETCH;
            }

            if (Properties.Resources.FabricMaterial_ThaiSilk.Equals((string)value)) {
                return FabricMaterialListSource.THAISILK;
            }

            if (Properties.Resources.FabricMaterial_Velvet.Equals((string)value)) {
                return FabricMaterialListSource.VELVET;
            }

            if (Properties.Resources.FabricMaterial_Wool.Equals((string)value)) {
                return FabricMaterialListSource.WOOL;
            }

            if (Properties.Resources.FabricMaterial_Etc.Equals((string)value)) {
                return FabricMaterialListSource.etc;
            }

            // Any string that matches none of the resource texts, such as a display text from a
            // different resource culture, falls back to GENERIC rather than UnsetValue, so
            // unmatched input still writes a member to the source.
            return FabricMaterialListSource.GENERIC;
        }
    }
}
