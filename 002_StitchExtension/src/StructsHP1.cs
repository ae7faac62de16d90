/*
 * Describes two fixed binary layouts for marshaling: HP1HED, a 3072-byte header, and
 * ORDER_INFORMATION_MINI, a 128-byte record embedded in it at offset 640. Sequential layout with
 * Pack = 1 puts the fields back to back with no padding. Every offset is therefore the running sum
 * of the sizes before it, and the bNoUse arrays fill the gaps between named fields. Strings are
 * fixed-size character buffers in the default charset.
 */
using System;
using System.Runtime.InteropServices;

namespace StitchExtension
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HP1HED
    {
        [MarshalAs(UnmanagedType.U1)]
        public byte bHeaderMark0;   // 00h
        [MarshalAs(UnmanagedType.U1)]
        public byte bHeaderMark1;   // 01h
        [MarshalAs(UnmanagedType.U1)]
        public byte bHeaderMark2;   // 02h
        [MarshalAs(UnmanagedType.U1)]
        public byte bHeaderMark3;   // 03h
        [MarshalAs(UnmanagedType.U1)]
        public byte bHeaderMark4;   // 04h
        [MarshalAs(UnmanagedType.U1)]
        public byte bHeaderMark5;   // 05h

        /// <summary>
        /// Covers bytes 6 to 19, so the sColorVol that follows sits at offset 20 (14h).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseA;

        [MarshalAs(UnmanagedType.I2)]
        public short sColorVol;     // 半角配糸数

        // HP1 Addition

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 106, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseB;
        /// <summary>
        /// Offset 128 (80h), since the 106 filler bytes cover 22 through 127; the five shorts from
        /// here end at 137.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public short sScaleX;       // 刺しゅう寸法X軸
        [MarshalAs(UnmanagedType.I2)]
        public short sScaleY;       // 刺しゅう寸法Y軸
        [MarshalAs(UnmanagedType.I2)]
        public short sAngle;        // 刺しゅう回転角
        [MarshalAs(UnmanagedType.I2)]
        public short sWidth;        // 折り返し幅
        [MarshalAs(UnmanagedType.I2)]
        public short sMirror;       // 鏡像フラグ

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseC1;

        /// <summary>
        /// Offset 144 (90h), after six filler bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public short sOffsetX;      // 刺しゅうオフセット量X
        [MarshalAs(UnmanagedType.I2)]
        public short sOffsetY;      // 刺しゅうオフセット量Y

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseC2;

        /// <summary>
        /// Offset 152 (98h), after four filler bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public short sFrmoutX;      // 推奨枠寸法X
        [MarshalAs(UnmanagedType.I2)]
        public short sFrmoutY;      // 推奨枠寸法Y

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseC3;

        /// <summary>
        /// Offset 160 (A0h). The two single-byte piece counts follow at 162 and 163, and no padding
        /// comes before the next short at 164.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public short sPriority;     // 縫い優先 
        [MarshalAs(UnmanagedType.U1)]
        public byte bPieceX;        // ピース数X
        [MarshalAs(UnmanagedType.U1)]
        public byte bPieceY;        // ピース数Y
        [MarshalAs(UnmanagedType.I2)]
        public short sRepeat;       // 繰返し回数
        [MarshalAs(UnmanagedType.I2)]
        public short sSpaceX;       // ピース間隔X
        [MarshalAs(UnmanagedType.I2)]
        public short sSpaceY;       // ピース間隔Y

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseD;

        /// <summary>
        /// A single byte at offset 191 (BFh), after the 21 filler bytes that start at 170.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public byte byProductionControl;    // 生産管理有無

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseD2;

        /// <summary>
        /// Offset 240 (F0h), 8 bytes long. bTention follows at 248, and its 3 bytes plus bNoUseE
        /// end this stretch at 256.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string bPatternName; // パターン名

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string bTention;     // テンション
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseE;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 384, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseF;

        /// <summary>
        /// Laid inline at offset 640 (280h), after the 384-byte filler. It takes 128 bytes, so
        /// bNoUseF2 starts at 768.
        /// </summary>
        public ORDER_INFORMATION_MINI stOrd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseF2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500, ArraySubType = UnmanagedType.U1)]
        public byte[] bNoUseF3;

        /// <summary>
        /// Offset 1524; these 1548 bytes bring the whole header to exactly 3072.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1548, ArraySubType = UnmanagedType.U1)]
        public byte[] bSpareArea;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ORDER_INFORMATION_MINI
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string byName;
        /// <summary>
        /// Offset 16, directly after the 16-byte name; with Pack = 1 this int is not aligned to
        /// four.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int dwSequenceNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string byOrderCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string byDesignCode;
        /// <summary>
        /// Offset 52. The two shorts end at 56, where the two ints begin.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public short wOrderCount;
        [MarshalAs(UnmanagedType.I2)]
        public short wProductedCount;
        [MarshalAs(UnmanagedType.I4)]
        public int dwEmbroideryForeCast;
        [MarshalAs(UnmanagedType.I4)]
        public int dwEmbroidedTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string byOrderFrame;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string byOrderMaterial;
        /// <summary>
        /// Offset 96; the 30 reserve bytes after it fill 98 through 127, making the record 128
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public short wOrderStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] byReserve;
    }
}
