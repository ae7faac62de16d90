/*
 * Holds one sub-material entry: register code, type number, color, name, index and a possession
 * flag. Each value is stored in a field with a default and raises a change notification under its
 * property name when changed. XmlSerializer writes all six as attributes whose names differ from
 * the properties, such as Register for FactoryCode and Name for SubMaterialName. Clone copies the
 * six values into a new instance. ToBinary packs them into the fixed-layout SubMaterialBin struct,
 * cutting the two strings into fixed-size byte arrays.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml;

namespace LivetPMS.Models
{
    public class SubMaterial
    : Livet.NotificationObject
    , ICloneable
    {
        #region データ
        //! FABRIC REGISTER CODE.
        private string _RegisterCode = "";
        [XmlAttribute("Register")]
        public string FactoryCode
        {
            get
            {
                return _RegisterCode;
            }
            set
            {
                if (_RegisterCode == value) return;
                _RegisterCode = value;
                // The property name is passed as a literal, so renaming the property without
                // updating this string would send the notification under the old name.
                RaisePropertyChanged("FactoryCode");
            }
        }

        //** FABRIC NUMBER.
        private ushort _MaterialNumber = 0;
        [XmlAttribute("MaterialNo")]
        public ushort TypeNumber
        {
            get
            {
                return _MaterialNumber;
            }
            set
            {
                if (_MaterialNumber == value) return;
                _MaterialNumber = value;
                RaisePropertyChanged("TypeNumber");
            }
        }

        //**  COLOR.
        private uint _Color = 0; //0xFFFFFFFFで未登録
        [XmlAttribute("Color")]
        public uint Color
        {
            get
            {
                return _Color;
            }
            set
            {
                if (_Color == value) return;
                _Color = value;
                RaisePropertyChanged("Color");
            }
        }

        // FABRIC NAME.
        private string _FabricName = "";
        [XmlAttribute("Name")]
        public string SubMaterialName
        {
            get
            {
                return _FabricName;
            }
            set
            {
                if (_FabricName == value) return;
                _FabricName = value;
                RaisePropertyChanged("SubMaterialName");
            }
        }

        //** FABRIC INDEX.
        private ushort _IndexData = 0;
        [XmlAttribute("Index")]
        public ushort IndexData
        {
            get
            {
                return _IndexData;
            }
            set
            {
                if (_IndexData == value) return;
                _IndexData = value;
                RaisePropertyChanged("IndexData");
            }
        }

        //!所持フラグ
        private bool _bPossession = false;
        [XmlAttribute("Possession")]
        public bool bPossession
        {
            get
            {
                return _bPossession;
            }
            set
            {
                if (_bPossession == value) return;
                _bPossession = value;
                RaisePropertyChanged("bPossession");
            }
        }

        #endregion


        #region メソッド
        /// <summary>
        /// 副資材設定データの詳細
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
        public struct SubMaterialBin
        {
            /// <summary>
            /// With sequential layout and Pack = 1, the marshalled struct has no padding: 2 + 2 + 4
            /// + 8 + 16 + 32 = 64 bytes. Each field sits at the sum of the sizes before it, so the
            /// name starts at byte 32.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort sType;                         //手入力番号(タイプ番号)
            [MarshalAs(UnmanagedType.U2)]
            public ushort sIndex;                         //副資材指定番号.

            [MarshalAs(UnmanagedType.U4)]
            public uint dwColorCode;                     //色コード(暫定たぶんRGB).

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bNoUse;             //予備

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] bRegisterCode;        //登録コード,"0"終端
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] bName;                //副資材名,"0"終端
        }

        public object Clone()
        {
            return new SubMaterial
            {
                FactoryCode = this.FactoryCode,
                TypeNumber = this.TypeNumber,
                Color = this.Color,
                SubMaterialName = this.SubMaterialName,
                bPossession = this.bPossession,
                IndexData = this.IndexData,
            };
        }

        /// <summary>
        /// Returns the struct boxed as object, so callers must cast back to SubMaterialBin.
        /// FactoryCode and SubMaterialName must be non-null: the fields start as empty strings, but
        /// the setters accept null, and .Length would then throw.
        /// </summary>
        public object ToBinary()
        {
            SubMaterialBin bin = new SubMaterialBin
            {
                sType = TypeNumber,
                dwColorCode = Color,
                sIndex = IndexData,
            };
            
            // The arrays are allocated at the sizes SizeConst declares and start zero-filled, so a
            // 5-character code leaves bytes 5 to 15 at zero.
            bin.bRegisterCode = new byte[16];
            if (FactoryCode.Length != 0)
            {
                for (int i = 0; i < FactoryCode.Length; i++)
                {
                    // Copying stops once the array is full, so characters past the sixteenth are
                    // dropped.
                    if (bin.bRegisterCode.Length == i) break;
                    // The cast keeps only the low 8 bits of each UTF-16 character: 'A' (0x41) is
                    // stored as 0x41, while a character above 0xFF loses its high byte.
                    bin.bRegisterCode[i] = (byte)FactoryCode[i];
                }
            }

            bin.bName = new byte[32];
            if (SubMaterialName.Length != 0)
            {
                for (int i = 0; i < SubMaterialName.Length; i++)
                {
                    if (bin.bName.Length == i) break;
                    bin.bName[i] = (byte)SubMaterialName[i];
                }
            }

            return bin;
        }
        #endregion メソッド
    }
}
