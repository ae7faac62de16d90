/*
 * Holds the live state of one machine, with its needles, heads, speed, frame and threads, as
 * observable properties filled from a fixed-layout binary record. The nested MachineBin and
 * MachineThread structs describe that record byte for byte with Pack = 1, so it can be marshalled
 * from raw memory. PropertyFromBinary copies the record into the pms* properties, decoding
 * zero-terminated ASCII names and limiting the thread list to the needle count. UpdateColorList
 * then turns pmsThread into ColorThreadList by looking up each needle's maker and thread number in
 * a supplied ThreadData collection, so it depends on PropertyFromBinary having run first. The
 * hand-written setters raise PropertyChanged only when the value changes, while the
 * auto-properties and public fields raise nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.ObjectModel;

using Livet;
using LivetPMS.Config;
using System.Windows;

namespace LivetPMS.Models
{
    public class EmbMachine : NotificationObject
    {
        /// <summary>
        /// One needle's thread entry in the record: 4 + 2 + 2 + 8 bytes, 16 in all, with no padding
        /// because Pack = 1. The MarshalAs sizes fix every byte offset, so resizing or reordering a
        /// field shifts everything after it in MachineBin.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MachineThread
        {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 ColorCode;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 MakerCode;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 ThreadNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bNoUseC;
        }

        /// <summary>
        /// Display entry built by UpdateColorList: a colour value and the 1-based needle position
        /// it belongs to.
        /// </summary>
        public class ThreadBinding : NotificationObject
        {
            UInt32 _ColorCode;
            UInt32 _RegisterCode;
            public UInt32 ColorCode
            {
                get { return _ColorCode; }
                set
                {
                    if (_ColorCode == value)
                    {
                        return;
                    }
                    _ColorCode = value;
                    RaisePropertyChanged();
                }
            }
            public UInt32 RegisterCode
            {
                get { return _RegisterCode; }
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
        }

        /// <summary>
        /// Whole machine record. With Pack = 1 and the default ANSI string marshalling (one byte
        /// per char), it is 1060 bytes: 16 + 2 + 2 + 2 + 2 + 8 + 2 + 16 + 14 + 15 × 16 + 8 + 2 + 2
        /// + 32 + 712. Each field's offset depends on the sizes of all the fields before it.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MachineBin
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] byMachineName;
            [MarshalAs(UnmanagedType.I2)]
            public short sNeedleCount;
            [MarshalAs(UnmanagedType.U2)]
            public short sHeadCount;
            [MarshalAs(UnmanagedType.U2)]
            public short sSpeed;
            [MarshalAs(UnmanagedType.U2)]
            public short sSpeedCap;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bNoUseA;
            [MarshalAs(UnmanagedType.U2)]
            public short sStatus;
            /// <summary>
            /// Marshalled as a fixed 16-byte inline string, not as a byte array, so it arrives
            /// already as a string; PropertyFromBinary only trims trailing spaces from it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string byFrameName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] bNoUseB;
            /// <summary>
            /// Fixed at 15 entries. EmbMachine allocates pmsThread with the same count, and
            /// PropertyFromBinary copies at most the smaller of the two lengths.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public MachineThread[] stMacThread;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bNoUseC;

            [MarshalAs(UnmanagedType.U2)]
            public short sNowSpeed;
            [MarshalAs(UnmanagedType.U2)]
            public short sUserAccountIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] bUserAccountName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 712)]
            public byte[] bNoUseD;
        }

        /// <summary>
        /// Allocates 15 thread slots to match MachineBin.stMacThread and sets the strings to empty
        /// rather than null. ColorThreadList is tied to DispatcherHelper.UIDispatcher as it stands
        /// when this constructor runs.
        /// </summary>
        public EmbMachine()
        {
            pmsThread = new MachineThread[15];

            ColorThreadList = new DispatcherCollection<ThreadBinding>(DispatcherHelper.UIDispatcher);
            bmpThumbnail = null;

            FunctionSendDataBase = 0;

            ID = 0;
            iMachineStatus = 0;
            iMachineModel = 0;
            iNowStitch = 0;
            iDesignID = 0;
            strDesignName = "";
            iDesignStitch = 0;
            bTop = false;
            strWorkLogger = "";
            strIP = "";

            contentTitle = "";
            contentInfo = "";

            pmsMachineName = "";
            for (int i = 0; i < 15; i++)
            {
                pmsThread[i].ColorCode = 0;
                pmsThread[i].MakerCode = 0;
                pmsThread[i].ThreadNumber = 0;
            }
            pmsNeedleCount = 0;
            pmsHeadCount = 0 ;
            pmsSpeed = 0;
            pmsSpeedCap = 0;
            pmsStatus = 0;
            pmsFrameName = "";

            // Speed tables start all zero. This makes PropertyFromBinary take the record's speeds
            // until entry 0 of both tables is non-zero.
            tblSpeed_T = new sbyte[128];
            tblSpeed_C = new sbyte[128];
            IsShow = true;

            FunctionSendDataBaseStatus = "";
        }

        public Int64 ID { get; set; }
        public int iMachineStatus { get; set; }
        public int iMachineModel { get; set; }
        public int iNowStitch { get; set; }
        public int iDesignID { get; set; }

        private String _strDesignName;
        public String strDesignName
        {
            get
            {
                return _strDesignName;
            }
            set
            {
                if (_strDesignName == value)
                {
                    return;
                }
                _strDesignName = value;
                RaisePropertyChanged();
            }
        }

        public int iDesignStitch { get; set; }
        public bool bTop { get; set; }
        public String strWorkLogger { get; set; }
        public String strIP { get; set; }
        public System.Drawing.Bitmap bmpThumbnail { get; set; }
        public int iRepeatCount { get; set; }
        public int iRepeatCountMax { get; set; }
        public String strMachineType { get; set; }
        public string contentTitle { get; set; }
        public string contentInfo { get; set; }

        private String _pmsMachineName;
        public String pmsMachineName
        {
            get
            {
                return _pmsMachineName;
            }
            set
            {
                if (_pmsMachineName == value)
                {
                    return;
                }
                _pmsMachineName = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The setter compares with object.Equals, which for arrays means reference equality, so it
        /// notifies only when a different array is assigned. PropertyFromBinary edits the elements
        /// in place and so raises no notification for this property.
        /// </summary>
        private MachineThread[] _pmsThread;
        public MachineThread[] pmsThread
        {
            get
            {
                return _pmsThread;
            }
            set
            {
                if (object.Equals(_pmsThread, value))
                {
                    return;
                }
                _pmsThread = value;
                RaisePropertyChanged();
            }
        }

        private UInt32 _pmsNeedleCount;
        public UInt32 pmsNeedleCount
        {
            get
            {
                return _pmsNeedleCount;
            }
            set
            {
                if (_pmsNeedleCount == value)
                {
                    return;
                }
                _pmsNeedleCount = value;
                RaisePropertyChanged();
            }
        }

        private Int32 _pmsHeadCount;
        public Int32 pmsHeadCount {
            get
            {
                return _pmsHeadCount;
            }
            set
            {
                if (_pmsHeadCount == value)
                {
                    return;
                }
                _pmsHeadCount = value;
                RaisePropertyChanged();
            }
        }

        private UInt32 _pmsSpeed;
        public UInt32 pmsSpeed
        {
            get
            {
                return _pmsSpeed;
            }
            set
            {
                if (_pmsSpeed == value)
                {
                    return;
                }
                _pmsSpeed = value;
                RaisePropertyChanged();
            }
        }

        private UInt32 _pmsSpeedCap;
        public UInt32 pmsSpeedCap
        {
            get
            {
                return _pmsSpeedCap;
            }
            set
            {
                if (_pmsSpeedCap == value)
                {
                    return;
                }
                _pmsSpeedCap = value;
                RaisePropertyChanged();
            }
        }

        private Int32 _pmsStatus;
        public Int32 pmsStatus
        {
            get
            {
                return _pmsStatus;
            }
            set
            {
                if (_pmsStatus == value)
                {
                    return;
                }
                _pmsStatus = value;
                RaisePropertyChanged();
            }
        }

        private String _pmsFrameName;
        public String pmsFrameName
        {
            get
            {
                return _pmsFrameName;
            }
            set
            {
                if (_pmsFrameName == value)
                {
                    return;
                }
                _pmsFrameName = value;
                RaisePropertyChanged();
            }
        }

        private DateTime _UpdateDateDB;
        public DateTime UpdateDateDB
        {
            get
            {
                return _UpdateDateDB;
            }
            set
            {
                if (_UpdateDateDB == value)
                {
                    return;
                }
                _UpdateDateDB = value;
                RaisePropertyChanged();
            }
        }

        private DispatcherCollection<ThreadBinding> _ColorThreadList;
        public DispatcherCollection<ThreadBinding> ColorThreadList
        {
            get
            {
                return _ColorThreadList;
            }
            set
            {
                if (_ColorThreadList == value)
                {
                    return;
                }
                _ColorThreadList = value;
                RaisePropertyChanged();
            }
        }
        public byte FunctionSendDataBase { get; set; }

        private String _FunctionSendDataBaseStatus;
        public String FunctionSendDataBaseStatus
        {
            get
            {
                return _FunctionSendDataBaseStatus;
            }
            set
            {
                if (_FunctionSendDataBaseStatus == value)
                {
                    return;
                }
                _FunctionSendDataBaseStatus = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Copies one machine record into the pms* properties, and each setter raises
        /// PropertyChanged if its value changed. src must have its arrays filled, as marshalling a
        /// MachineBin gives; bUserAccountName must hold at least 32 bytes.
        /// </summary>
        public void PropertyFromBinary(MachineBin src)
        {
            int nSize = 0;

            // Scans for the first zero byte. For example, bytes 'A', 'B', 0 give nSize 2 and the
            // name "AB". With no zero byte, all 16 bytes are decoded.
            for (nSize = 0; nSize < src.byMachineName.Length; nSize++)
            {
                if (src.byMachineName[nSize] == 0x00)
                {
                    break;
                }
            }
            pmsMachineName = Encoding.ASCII.GetString(src.byMachineName, 0, nSize);

            // Casting a negative short wraps around: an sNeedleCount of -1 becomes 4294967295, and
            // the thread loop below still limits that to 15 entries.
            pmsNeedleCount = (UInt32)src.sNeedleCount;
            pmsHeadCount = (Int32)src.sHeadCount;

            // Once entry 0 of both speed tables is set, both speeds come from the tables scaled by
            // ten, e.g. 80 gives 800, and the record's own sSpeed and sSpeedCap are ignored.
            // Until then the record's speeds are taken.
            if ((tblSpeed_T[0] != 0) && (tblSpeed_C[0] != 0))
            {
                pmsSpeed = (UInt32)(tblSpeed_T[0] * 10);
                pmsSpeedCap = (UInt32)(tblSpeed_C[0] * 10);
            }
            else
            {
                pmsSpeed = (UInt32)src.sSpeed;
                pmsSpeedCap = (UInt32)src.sSpeedCap;
            }

            pmsStatus = (Int32)(src.sStatus);
            pmsFrameName = src.byFrameName.TrimEnd(' ');

            // Zeroes all slots first so that no stale entries stay behind. For example, a
            // 12-needle record after a 15-needle one leaves slots 12 to 14 zeroed.
            Array.Clear(pmsThread, 0, pmsThread.Length);
            Int32 nThreadCount = Math.Min(pmsThread.Length, src.stMacThread.Length);
            // Copies only the three thread fields, up to the smaller of the needle count and 15;
            // bNoUseC stays null in every slot.
            for (Int32 i = 0; i < pmsNeedleCount && i < nThreadCount; i++)
            {
                pmsThread[i].ColorCode = src.stMacThread[i].ColorCode;
                pmsThread[i].MakerCode = src.stMacThread[i].MakerCode;
                pmsThread[i].ThreadNumber = src.stMacThread[i].ThreadNumber;
            }

            pmsNowSpeed = (UInt32)src.sNowSpeed;

            // 사용자 인덱스
            pmsUserAccountIndex = (Int32)src.sUserAccountIndex;

            // The fixed bound of 32 matches the SizeConst of bUserAccountName; the scan is the
            // same zero-terminator search as for the machine name.
            for (nSize = 0; nSize < 32; nSize++)
            {
                if (src.bUserAccountName[nSize] == 0x00)
                {
                    break;
                }
            }
            pmsUserAccountName = Encoding.ASCII.GetString(src.bUserAccountName, 0, nSize);
        }

        private UInt32 _pmsNowSpeed;
        public UInt32 pmsNowSpeed
        {
            get
            {
                return _pmsNowSpeed;
            }
            set
            {
                if (_pmsNowSpeed == value)
                {
                    return;
                }
                _pmsNowSpeed = value;
                RaisePropertyChanged();
            }
        }

        private Int32 _pmsUserAccountIndex;
        public Int32 pmsUserAccountIndex
        {
            get
            {
                return _pmsUserAccountIndex;
            }
            set
            {
                if (_pmsUserAccountIndex == value)
                {
                    return;
                }
                _pmsUserAccountIndex = value;
                RaisePropertyChanged();
            }
        }

        private String _pmsUserAccountName;
        public String pmsUserAccountName
        {
            get
            {
                return _pmsUserAccountName;
            }
            set
            {
                if (_pmsUserAccountName == value)
                {
                    return;
                }
                _pmsUserAccountName = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Rebuilds ColorThreadList with one entry per needle, in needle order, from pmsThread and
        /// pmsNeedleCount. Each needle is matched to the first Base item with the same maker code
        /// and thread number; the break stops the search at that item.
        /// </summary>
        public void UpdateColorList(ObservableCollection<ThreadData> Base)
        {
            {
                ColorThreadList.Clear();

                for (int i = 0; i < pmsNeedleCount && i < pmsThread.Length; i++)
                {
                    bool bFind = false;
                    foreach (var item in Base)
                    {
                        if (item.MakerCode == pmsThread[i].MakerCode
                            && item.ThreadNumber == pmsThread[i].ThreadNumber)
                        {
                            // Each pass of the outer loop adds exactly one entry, so Count equals
                            // i here and entry i sits at index i with RegisterCode i + 1; the
                            // third needle, for example, gets RegisterCode 3.
                            if (ColorThreadList.Count == i)
                            {
                                // The matched item's colour gets its top byte forced to 0xFF, e.g.
                                // 0x00123456 becomes 0xFF123456.
                                ColorThreadList.Add(new ThreadBinding()
                                {
                                    ColorCode = (item.Color | 0xFF000000),
                                    RegisterCode = (UInt32)(i + 1)
                                });
                                bFind = true;
                            }
                            break;
                        }
                    }

                    // With no match, the exact combination of maker 0, thread number 0xFFFF and
                    // colour 0xFFFFFF gets colour 0, and any other unmatched needle gets 0xFFFFFF.
                    // Both leave the top byte zero, unlike matched entries.
                    if ((bFind == false) && (ColorThreadList.Count == i))
                    {
                        if (pmsThread[i].MakerCode == 0
                            && pmsThread[i].ThreadNumber == 0xFFFF
                            && pmsThread[i].ColorCode == 0xFFFFFF)
                        {
                            ColorThreadList.Add(new ThreadBinding()
                            {
                                ColorCode = 0x00000000,
                                RegisterCode = (UInt32)(i + 1)
                            });
                        }
                        else
                        {
                            ColorThreadList.Add(new ThreadBinding()
                            {
                                ColorCode = 0xFFFFFF,
                                RegisterCode = (UInt32)(i + 1)
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PropertyFromBinary reads only entry 0 of each table. The entries are sbyte, so the
        /// largest scaled speed there is 127 × 10 = 1270. As public fields, these tables raise no
        /// PropertyChanged when assigned.
        /// </summary>
        public sbyte[] tblSpeed_T;
        public sbyte[] tblSpeed_C;
        public bool IsShow;
    }
}
