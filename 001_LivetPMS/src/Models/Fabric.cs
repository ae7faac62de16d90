/*
 * Holds one catalogue entry as observable properties that serialize to XML and convert to a fixed
 * 128-byte binary record. FabricnBin lays that record out with Pack = 1. ToBinary fills it from
 * the properties, writing each string one char per byte into a zero-filled array and cutting it
 * off at the array length. Clone copies every property into a new instance.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using Livet;
namespace LivetPMS.Models
{
    public class Fabric : NotificationObject, ICloneable
    {
        /// <summary>
        /// 2 + 2 + 4 + 8 + 16 + 32 + 16 + 32 + 16 = 128 bytes with no padding. ToBinary fills the
        /// four text arrays but leaves bNoUse and NoUse_A null.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FabricnBin
        {
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 sMaterial;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 sIndex;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwColorCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bNoUse;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] bRegisterCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] bName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] bTypeString;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Comment;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] NoUse_A;
        }

        /// <summary>
        /// Serialized under the attribute name Register and written to bRegisterCode by ToBinary.
        /// It starts empty; ToBinary reads the Length of each string property, so a null value
        /// there makes it throw.
        /// </summary>
        private String _RegisterCode = "";
        [XmlAttribute("Register")]
        public String FactoryCode
        {
            get
            {
                return _RegisterCode;
            }
            set
            {
                if (_RegisterCode == value)
                {
                    return;
                }
                _RegisterCode = value;
                RaisePropertyChanged();
            }
        }

        private UInt16 _MaterialNumber;
        [XmlAttribute("MaterialNo")]
        public UInt16 MaterialNumber
        {
            get
            {
                return _MaterialNumber;
            }
            set
            {
                if (_MaterialNumber == value)
                {
                    return;
                }
                _MaterialNumber = value;
                RaisePropertyChanged();
            }
        }

        private UInt32 _Color;
        [XmlAttribute("Color")]
        public UInt32 Color
        {
            get
            {
                return _Color;
            }
            set
            {
                if (_Color == value)
                {
                    return;
                }
                _Color = value;
                RaisePropertyChanged();
            }
        }

        private String _FabricName = "";
        [XmlAttribute("Name")]
        public String FabricName
        {
            get
            {
                return _FabricName;
            }
            set
            {
                if (_FabricName == value)
                {
                    return;
                }
                _FabricName = value;
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// Written to sIndex by ToBinary.
        /// </summary>
        private UInt16 _IndexData;
        [XmlAttribute("Index")]
        public UInt16 IndexData
        {
            get
            {
                return _IndexData;
            }
            set
            {
                if (_IndexData == value)
                {
                    return;
                }
                _IndexData = value;
                RaisePropertyChanged();
            }
        }

        // 실이 있는지 여부
        private bool _bPossession;
        /// <summary>
        /// Serialized as the Possession attribute. FabricnBin has no field for it, so it is kept
        /// only through XML and Clone.
        /// </summary>
        [XmlAttribute("Possession")]
        public bool bPossession
        {
            get
            {
                return _bPossession;
            }
            set
            {
                if (_bPossession == value)
                {
                    return;
                }
                _bPossession = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Carries no XmlAttribute, so XmlSerializer writes it as a child element and not as an
        /// attribute; the same holds for Comment.
        /// </summary>
        private String _TypeString = "";
        public String TypeString
        {
            get
            {
                return _TypeString;
            }
            set
            {
                if (_TypeString == value)
                {
                    return;
                }
                _TypeString = value;
                RaisePropertyChanged();
            }
        }

        private String _Comment = "";
        public String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                if (_Comment == value)
                {
                    return;
                }
                _Comment = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Copies all eight properties into a new instance. They are all value types or strings, so
        /// the copy shares nothing mutable with the original.
        /// </summary>
        public object Clone()
        {
            return new Fabric()
            {
                FactoryCode = this.FactoryCode,
                MaterialNumber = this.MaterialNumber, 
                Color = this.Color,
                FabricName = this.FabricName, 
                bPossession = this.bPossession,
                IndexData = this.IndexData,
                TypeString = this.TypeString,
                Comment = this.Comment
            };
        }

        /// <summary>
        /// Returns a boxed FabricnBin, so callers must cast it back. Each char is cast to byte,
        /// keeping only its low 8 bits. Bytes past the end of the string stay zero, so a shorter
        /// string ends zero-terminated, while one as long as the array or longer fills it with no
        /// terminator; a 20-char FactoryCode, for example, keeps only its first 16 chars.
        /// </summary>
        public object ToBinary()
        {
            FabricnBin FabricData = new FabricnBin();

            FabricData.sMaterial = MaterialNumber;
            FabricData.dwColorCode = Color;
            FabricData.sIndex = IndexData;

            FabricData.bRegisterCode = new byte[16];
            // The Length check skips empty strings. The loop ends when i reaches the array length,
            // which is 16 for bRegisterCode.
            if (FactoryCode.Length != 0)
            {
                for (int i = 0; i < FactoryCode.Length; i++)
                {
                    if (FabricData.bRegisterCode.Length == i)
                    {
                        break;
                    }
                    FabricData.bRegisterCode[i] = (byte)FactoryCode[i];
                }
            }

            // The same copy as above into 32 bytes; the type string and comment below use 16 and
            // 32 bytes.
            FabricData.bName = new byte[32];
            if (FabricName.Length != 0)
            {
                for (int i = 0; i < FabricName.Length; i++)
                {
                    if (FabricData.bName.Length == i)
                    {
                        break;
                    }
                    FabricData.bName[i] = (byte)FabricName[i];
                }
            }

            FabricData.bTypeString = new byte[16];
            if (TypeString.Length != 0)
            {
                for (int i = 0; i < TypeString.Length; i++)
                {
                    if (FabricData.bTypeString.Length == i)
                    {
                        break;
                    }
                    FabricData.bTypeString[i] = (byte)TypeString[i];
                }
            }

            FabricData.Comment = new byte[32];
            if (Comment.Length != 0)
            {
                for (int i = 0; i < Comment.Length; i++)
                {
                    if (FabricData.Comment.Length == i)
                    {
                        break;
                    }
                    FabricData.Comment[i] = (byte)Comment[i];
                }
            }

            return FabricData;
        }

    }
}
