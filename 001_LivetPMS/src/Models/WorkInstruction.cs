/*
 * Holds one work instruction as a Livet NotificationObject whose setters store a value and raise
 * PropertyChanged only when it changes, so bound views refresh. For XML serialization, the Bitmap
 * thumbnail is skipped and carried instead as BMP bytes through LargeIconSerialized.
 * ToBinaryHp1Add packs the instance into the fixed-layout WorkInstructionBinHp1Add struct.
 * PropertyFromBinary reads such a struct back into this instance. It restores names, codes,
 * counts, plan time, expiration value, frame code, fabric index, status and sub-materials; it
 * leaves delivery time, the slow and quick plan times, the fabric code string and the design
 * fields untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using Livet;

namespace LivetPMS.Models
{
    public class WorkInstruction : NotificationObject
    {
        /// <summary>
        /// The string fields start as "" rather than null because ToBinaryHp1Add reads their Length
        /// directly, so a freshly built instance can be packed without any setter having run.
        /// </summary>
        private string _wiMachineName = "";
        private uint _wiSequenceNumber;
        private string _wiWorkInstructionCode = "";
        private string _wiEmbCode = "";
        private ushort _wiPlanCount;
        private ushort _wiAchievementCount;
        private uint _wiPlanTime;
        private uint _wiPlanTimeSlow;
        private uint _wiPlanTimeQuick;
        private uint _wiExpirationDate;
        private string _wiFrameCode = "";
        private string _wiFabricCode = "";
        private ushort _wiStatus;
        private Bitmap _Thumb;
        /// <summary>
        /// Until DeliveryTime is set, it holds the moment this instance was constructed.
        /// </summary>
        private DateTime _DeliveryTime = DateTime.Now;
        private ushort _wiFabricIndex;
        /// <summary>
        /// Thirty entries match the SizeConst of sSubMaterial, and CopyTo runs in both directions
        /// between the two arrays. An array longer than 30 makes ToBinaryHp1Add throw, and one
        /// shorter than 30 makes PropertyFromBinary throw.
        /// </summary>
        private ushort[] _wiArraySubMaterial = new ushort[30];
        private int _ProgressBar_Maximum;
        private int _ProgressBar_Value;
        public string wiMachineName
        {
            get
            {
                return _wiMachineName;
            }
            set
            {
                // String comparison here is by value, so assigning an equal string raises no
                // notification.
                if (_wiMachineName == value)
                {
                    return;
                }
                _wiMachineName = value;
                RaisePropertyChanged("wiMachineName");
            }
        }

        public uint wiSequenceNumber
        {
            get
            {
                return _wiSequenceNumber;
            }
            set
            {
                if (_wiSequenceNumber == value)
                {
                    return;
                }
                _wiSequenceNumber = value;
                RaisePropertyChanged("wiSequenceNumber");
            }
        }

        public string wiWorkInstructionCode
        {
            get
            {
                return _wiWorkInstructionCode;
            }
            set
            {
                if (_wiWorkInstructionCode == value)
                {
                    return;
                }
                _wiWorkInstructionCode = value;
                RaisePropertyChanged("wiWorkInstructionCode");
            }
        }

        public string wiEmbCode
        {
            get
            {
                return _wiEmbCode;
            }
            set
            {
                if (_wiEmbCode == value)
                {
                    return;
                }
                _wiEmbCode = value;
                RaisePropertyChanged("wiEmbCode");
            }
        }

        public ushort wiPlanCount
        {
            get
            {
                return _wiPlanCount;
            }
            set
            {
                if (_wiPlanCount == value)
                {
                    return;
                }
                _wiPlanCount = value;
                RaisePropertyChanged("wiPlanCount");
            }
        }

        public ushort wiAchievementCount
        {
            get
            {
                return _wiAchievementCount;
            }
            set
            {
                if (_wiAchievementCount == value)
                {
                    return;
                }
                _wiAchievementCount = value;
                RaisePropertyChanged("wiAchievementCount");
            }
        }

        public uint wiPlanTime
        {
            get
            {
                return _wiPlanTime;
            }
            set
            {
                if (_wiPlanTime == value)
                {
                    return;
                }
                _wiPlanTime = value;
                RaisePropertyChanged("wiPlanTime");
            }
        }

        public uint wiPlanTimeSlow
        {
            get
            {
                return _wiPlanTimeSlow;
            }
            set
            {
                if (_wiPlanTimeSlow == value)
                {
                    return;
                }
                _wiPlanTimeSlow = value;
                RaisePropertyChanged("wiPlanTimeSlow");
            }
        }

        public uint wiPlanTimeQuick
        {
            get
            {
                return _wiPlanTimeQuick;
            }
            set
            {
                if (_wiPlanTimeQuick == value)
                {
                    return;
                }
                _wiPlanTimeQuick = value;
                RaisePropertyChanged("wiPlanTimeQuick");
            }
        }

        public uint wiExpirationDate
        {
            get
            {
                return _wiExpirationDate;
            }
            set
            {
                if (_wiExpirationDate == value)
                {
                    return;
                }
                _wiExpirationDate = value;
                RaisePropertyChanged("wiExpirationDate");
            }
        }

        public string wiFrameCode
        {
            get
            {
                return _wiFrameCode;
            }
            set
            {
                if (_wiFrameCode == value)
                {
                    return;
                }
                _wiFrameCode = value;
                RaisePropertyChanged("wiFrameCode");
            }
        }

        public string wiFabricCode
        {
            get
            {
                return _wiFabricCode;
            }
            set
            {
                if (_wiFabricCode == value)
                {
                    return;
                }
                _wiFabricCode = value;
                RaisePropertyChanged("wiFabricCode");
            }
        }

        public ushort wiStatus
        {
            get
            {
                return _wiStatus;
            }
            set
            {
                if (_wiStatus == value)
                {
                    return;
                }
                _wiStatus = value;
                RaisePropertyChanged("wiStatus");
            }
        }


        /// <summary>
        /// The Thumb setter has no equality check, so it raises PropertyChanged even when the same
        /// Bitmap is assigned again.
        /// </summary>
        [XmlIgnore]
        public Bitmap Thumb
        {
            get
            {
                return _Thumb;
            }

            set
            {
                _Thumb = value;
                RaisePropertyChanged("Thumb");
            }
        }

        /// <summary>
        /// The XmlElement name "Thumb" means the XML carries the image under the same name the
        /// ignored Bitmap property uses. The getter returns null when there is no thumbnail, and
        /// otherwise a full BMP file image of a copy of Thumb.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("Thumb")]
        public byte[] LargeIconSerialized
        {
            get
            {
                if (Thumb == null) return null;
                using (var ms = new MemoryStream())
                {
                    // The copy is disposed once it has been saved, while Thumb itself stays alive.
                    using (var bmp = new Bitmap(Thumb))
                    {
                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    return ms.ToArray();
                }
            }
            set
            {
                if (value == null)
                {
                    Thumb = null;
                }
                else
                {
                    // The stream stays open, as the Bitmap reads from it for as long as it lives.
                    Thumb = new Bitmap(new MemoryStream(value));
                }
            }
        }

        public DateTime DeliveryTime
        {
            get
            {
                return _DeliveryTime;
            }
            set
            {
                if (_DeliveryTime == value)
                {
                    return;
                }
                _DeliveryTime = value;
                RaisePropertyChanged("DeliveryTime");
            }
        }

        public ushort wiFabricIndex
        {
            get
            {
                return _wiFabricIndex;
            }
            set
            {
                if (_wiFabricIndex == value)
                {
                    return;
                }
                _wiFabricIndex = value;
                RaisePropertyChanged("wiFabricIndex");
            }
        }

        /// <summary>
        /// The check compares references, so writing elements into the existing array raises
        /// nothing. Only assigning a different array notifies bindings.
        /// </summary>
        public ushort[] wiArraySubMaterial
        {
            get
            {
                return _wiArraySubMaterial;
            }
            set
            {
                if (_wiArraySubMaterial == value)
                {
                    return;
                }
                _wiArraySubMaterial = value;
                RaisePropertyChanged("wiArraySubMaterial");
            }
        }

        /// <summary>
        /// Pack = 1 removes padding, so the marshalled size is the plain sum of the slots:
        /// 16+4+16+16+2+2+4+4+32+2+2+60+16+2+32+2+2+42 = 256 bytes. The array slots are
        /// fixed-width, sized by their SizeConst.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct WorkInstructionBinHp1Add
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] byMachineName; //1
            [MarshalAs(UnmanagedType.U4)]
            public uint dwSequenceNumber;//2
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] byWorkInstructionCode;//3
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] byEmbCode;//4
            /// <summary>
            /// These UInt16 fields are marshalled as I2, which has the same 2-byte width, so the
            /// layout does not change.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)]
            public UInt16 sPlanCount;//5
            [MarshalAs(UnmanagedType.I2)]
            public UInt16 sAchievementCount;//6
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwPlanTime;//7
            /// <summary>
            /// Both ToBinaryHp1Add and PropertyFromBinary map this slot to wiExpirationDate.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwAchievementTime;//8
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] byFrameCode;//9
            [MarshalAs(UnmanagedType.I2)]
            public UInt16 sStatus;//10
            /// <summary>
            /// This slot carries wiFabricIndex in both directions, not the wiFabricCode string.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)]
            public UInt16 sFabricCode;//11
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public UInt16[] sSubMaterial;//12
            /// <summary>
            /// ToBinaryHp1Add fills these 16 bytes as eight little-endian 16-bit words: year,
            /// month, day of week, day, hour, minute, second and millisecond. That is the same
            /// order as the Win32 SYSTEMTIME structure.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] bDeliveryTime;//13
            /// <summary>
            /// ToBinaryHp1Add never assigns sUserAccountIndex, sUserAccountName, bNoUse1 or
            /// bNoUse2. They keep their default values, which is null for the arrays.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)]
            public UInt16 sUserAccountIndex;//14
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sUserAccountName;//15
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] bNoUse1;//16
            /// <summary>
            /// This slot is filled from application settings at packing time rather than from any
            /// field of this instance.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)]
            public UInt16 dwCancelMode;//17
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
            public byte[] bNoUse2;//18
        }
        /// <summary>
        /// Builds a new instance through the property setters. Thumb, wiArraySubMaterial and cSth
        /// are copied by reference, so the clone and the original share the same Bitmap, array and
        /// stitch data.
        /// </summary>
        public object Clone()
        {
            // Every member is assigned through its setter, but the new object has no subscribers
            // yet, so the notifications raised here reach no one.
            return new WorkInstruction
            {
                wiMachineName = this.wiMachineName,
                wiSequenceNumber = this.wiSequenceNumber,
                wiWorkInstructionCode = this.wiWorkInstructionCode,
                wiEmbCode = this.wiEmbCode,
                wiPlanCount = this.wiPlanCount,
                wiAchievementCount = this.wiAchievementCount,
                wiPlanTime = this.wiPlanTime,
                wiPlanTimeSlow = this.wiPlanTimeSlow,
                wiPlanTimeQuick = this.wiPlanTimeQuick,
                wiExpirationDate = this.wiExpirationDate,
                wiFrameCode = this.wiFrameCode,
                wiFabricCode = this.wiFabricCode,
                wiStatus = this.wiStatus,
                DeliveryTime = this.DeliveryTime,
                DesignPath = this.DesignPath,
                Thumb = this.Thumb,
                DesignStitchCount = this.DesignStitchCount,
                DesignStitchRepCount = this.DesignStitchRepCount,
                ProgressBar_Maximum = this.ProgressBar_Maximum,
                ProgressBar_Value = this.ProgressBar_Value,
                wiFabricIndex = this.wiFabricIndex,
                wiArraySubMaterial = this.wiArraySubMaterial,
                DesignWorkingTime = this.DesignWorkingTime,
                DesignWorkingSlowTime = this.DesignWorkingSlowTime,
                DesignWorkingQuickTime = this.DesignWorkingQuickTime,
                DesignSetupTimeMin = this.DesignSetupTimeMin,
                DesignSetupTimeAllMin = this.DesignSetupTimeAllMin,
                DesignReservedTimeMin = this.DesignReservedTimeMin,
                cSth = this.cSth
            };
        }
        /// <summary>
        /// DesignPath, DesignStitchCount and DesignStitchRepCount are plain auto-properties, so
        /// changing them raises no PropertyChanged.
        /// </summary>
        public string DesignPath { get; set; }
        public int DesignStitchCount { get; set; }
        public int DesignStitchRepCount { get; set; }
        

        /// <summary>
        /// ProgressBar_Maximum and ProgressBar_Value are not part of the binary struct. They exist
        /// only for display and for Clone.
        /// </summary>
        public int ProgressBar_Maximum
        {
            get
            {
                return _ProgressBar_Maximum;
            }
            set
            {
                if (_ProgressBar_Maximum == value)
                {
                    return;
                }
                _ProgressBar_Maximum = value;
                RaisePropertyChanged("ProgressBar_Maximum");
            }
        }
        public int ProgressBar_Value
        {
            get
            {
                return _ProgressBar_Value;
            }
            set
            {
                if (_ProgressBar_Value == value)
                {
                    return;
                }
                _ProgressBar_Value = value;
                RaisePropertyChanged("ProgressBar_Value");
            }
        }
        /// <summary>
        /// The design timing properties are auto-properties without notification, and only Clone
        /// reads them.
        /// </summary>
        public long DesignWorkingTime { get; set; }
        public long DesignWorkingSlowTime { get; set; }
        public long DesignWorkingQuickTime { get; set; }
        public int DesignSetupTimeMin { get; set; }
        public int DesignSetupTimeAllMin { get; set; }
        public int DesignReservedTimeMin { get; set; }

        /// <summary>
        /// The stitch data is left out of XML and of the binary struct. It survives only in memory
        /// and, shared, through Clone.
        /// </summary>
        [XmlIgnore]
        public Stitch cSth { get; set; }

        /// <summary>
        /// The struct is returned boxed as object, so callers must cast it back to
        /// WorkInstructionBinHp1Add before marshalling or reading it.
        /// </summary>
        public object ToBinaryHp1Add()
        {
            WorkInstructionBinHp1Add sData = new WorkInstructionBinHp1Add();
            // These two arrays are allocated at their SizeConst lengths first, because later steps
            // write into them by index or CopyTo rather than replacing them.
            sData.sSubMaterial = new ushort[30];
            sData.bDeliveryTime = new byte[16];

            sData.dwSequenceNumber = this.wiSequenceNumber;
            sData.sPlanCount = this.wiPlanCount;
            sData.sAchievementCount = this.wiAchievementCount;

            sData.dwPlanTime = this.wiPlanTime;
            sData.dwAchievementTime = this.wiExpirationDate;

            sData.sStatus = this.wiStatus;

            sData.sFabricCode = this.wiFabricIndex;

            // The setting value is cast straight to UInt16, and any higher bits are dropped.
            sData.dwCancelMode =  (UInt16)
                LivetPMS.Properties.Settings.Default.SettingConnectedMachineMode;
            
            // Each string is copied one char per byte by a narrowing cast and stops at the slot
            // width. "MC-01" becomes five bytes followed by eleven zeros, and PropertyFromBinary
            // treats the first zero as the end. A name of 16 or more characters fills the slot
            // with no zero byte, so only its first 16 characters travel.
            sData.byMachineName = new byte[16];
            if (this.wiMachineName.Length > 0)
            {
                for (int i = 0; i < this.wiMachineName.Length; i++)
                {
                    if (sData.byMachineName.Length == i)
                        break;
                    // The (byte) cast keeps only the low 8 bits of each UTF-16 char, so characters
                    // above U+00FF do not arrive as themselves.
                    sData.byMachineName[i] = (byte)this.wiMachineName[i];
                }
            }

            sData.byWorkInstructionCode = new byte[16];
            if (this.wiWorkInstructionCode.Length > 0)
            {
                for (int i = 0; i < this.wiWorkInstructionCode.Length; i++)
                {
                    if (sData.byWorkInstructionCode.Length == i)
                        break;
                    sData.byWorkInstructionCode[i] = (byte)this.wiWorkInstructionCode[i];
                }
            }

            sData.byEmbCode = new byte[16];
            // Only the bare file name is packed. A wiEmbCode of C:\designs\rose.dst is written as
            // "rose", and reading the struct back sets wiEmbCode to that shorter value.
            string s = Path.GetFileNameWithoutExtension(this.wiEmbCode);
            if (s.Length > 0)
            {
                for (int i = 0; i < s.Length; i++)
                {
                    if (sData.byEmbCode.Length == i)
                        break;
                    sData.byEmbCode[i] = (byte)s[i];
                }
            }
            // The frame code slot is 32 bytes wide, twice the width of the other text slots, and
            // is truncated the same way.
            sData.byFrameCode = new byte[32];
            if (this.wiFrameCode.Length > 0)
            {
                for (int i = 0; i < this.wiFrameCode.Length; i++)
                {
                    if (sData.byFrameCode.Length == i)
                        break;
                    sData.byFrameCode[i] = (byte)this.wiFrameCode[i];
                }
            }


            // Each date part is split low byte first. A Millisecond of 999 (0x03E7) is stored as
            // 0xE7 followed by 0x03.
            sData.bDeliveryTime[0] = (byte)(this.DeliveryTime.Year & 0xff);
            sData.bDeliveryTime[1] = (byte)((this.DeliveryTime.Year >> 8) & 0xff);
            sData.bDeliveryTime[2] = (byte)(this.DeliveryTime.Month & 0xff);
            sData.bDeliveryTime[3] = (byte)((this.DeliveryTime.Month >> 8) & 0xff);

            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so one byte holds it and its high
            // byte is written as zero.
            sData.bDeliveryTime[4] = (byte)((int)this.DeliveryTime.DayOfWeek);
            sData.bDeliveryTime[5] = (byte)0;

            sData.bDeliveryTime[6] = (byte)(this.DeliveryTime.Day & 0xff);
            sData.bDeliveryTime[7] = (byte)((this.DeliveryTime.Day >> 8) & 0xff);

            sData.bDeliveryTime[8] = (byte)(this.DeliveryTime.Hour & 0xff);
            sData.bDeliveryTime[9] = (byte)((this.DeliveryTime.Hour >> 8) & 0xff);

            sData.bDeliveryTime[10] = (byte)(this.DeliveryTime.Minute & 0xff);
            sData.bDeliveryTime[11] = (byte)((this.DeliveryTime.Minute >> 8) & 0xff);

            sData.bDeliveryTime[12] = (byte)(this.DeliveryTime.Second & 0xff);
            sData.bDeliveryTime[13] = (byte)((this.DeliveryTime.Second >> 8) & 0xff);

            sData.bDeliveryTime[14] = (byte)(this.DeliveryTime.Millisecond & 0xff);
            sData.bDeliveryTime[15] = (byte)((this.DeliveryTime.Millisecond >> 8) & 0xff);


            // The sub-material array is copied into the struct's own fresh array, so later edits
            // to wiArraySubMaterial do not change the returned struct.
            this.wiArraySubMaterial.CopyTo(sData.sSubMaterial, 0);

            return sData;
        }
        /// <summary>
        /// Each text slot is scanned up to its first zero byte, or to its full width if there is
        /// none. Those bytes are then decoded as ASCII, and any byte above 0x7F decodes as '?'.
        /// </summary>
        public void PropertyFromBinary(WorkInstructionBinHp1Add src)
        {
            // i is reused for every text slot. After each scan it holds the count of bytes before
            // the terminator, which is the length passed to GetString.
            int i = 0;
            i = 0;
            for (; i < src.byMachineName.Length; i++)
            {
                if (src.byMachineName[i] == 0)
                {
                    break;
                }
            }
            // Values go through the property setters, so only fields whose values actually change
            // raise PropertyChanged.
            this.wiMachineName = Encoding.ASCII.GetString(src.byMachineName, 0, i);
            this.wiSequenceNumber = src.dwSequenceNumber;
            i = 0;
            for (; i < src.byWorkInstructionCode.Length; i++)
            {
                if (src.byWorkInstructionCode[i] == 0)
                {
                    break;
                }
            }
            this.wiWorkInstructionCode = Encoding.ASCII.GetString(src.byWorkInstructionCode, 0, i);
            i = 0;
            for (; i < src.byEmbCode.Length; i++)
            {
                if (src.byEmbCode[i] == 0)
                {
                    break;
                }
            }
            this.wiEmbCode = Encoding.ASCII.GetString(src.byEmbCode, 0, i);
            this.wiPlanCount = src.sPlanCount;
            this.wiAchievementCount = src.sAchievementCount;
            this.wiPlanTime = src.dwPlanTime;
            this.wiExpirationDate = src.dwAchievementTime;
            i = 0;
            for (; i < src.byFrameCode.Length; i++)
            {
                if (src.byFrameCode[i] == 0)
                {
                    break;
                }
            }
            // The frame code slot holds up to 32 bytes, so at most 32 characters are restored.
            this.wiFrameCode = Encoding.ASCII.GetString(src.byFrameCode, 0, i);
            // The struct's sFabricCode slot feeds wiFabricIndex. wiFabricCode keeps whatever it
            // held before.
            this.wiFabricIndex = src.sFabricCode;
            this.wiStatus = src.sStatus;

            // The 30 values are written into the existing array in place. Its reference does not
            // change, so no PropertyChanged is raised for wiArraySubMaterial, and any Clone
            // sharing the array sees the new values too.
            src.sSubMaterial.CopyTo(this.wiArraySubMaterial, 0);
        }
    }
}
