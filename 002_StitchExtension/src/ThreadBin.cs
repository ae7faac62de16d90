/*
 * Defines a packed 64-byte thread colour record. It holds a 2-byte code, 2 maker bytes, a 4-byte
 * colour at offset 4, and 32- and 16-byte text fields, then the machine thread number at 56.
 */
using System;
using System.Runtime.InteropServices;


namespace StitchExtension
{
    // インダストリアルHP-1系列の糸カラー情報用構造体の内部定義
    //   今後追加されるかも知れないので
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ThreadBin
    {
        [MarshalAs(UnmanagedType.I2)]
        public ushort sRegisterCode;    // 登録コード

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byMakerCode;      // メーカコード

        [MarshalAs(UnmanagedType.U4)]
        public uint dwColor;            // 色データ (BGRI)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] byName;           // 刺繍糸画面表示名

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byFactoryCode;    // メーカー側糸番号

        [MarshalAs(UnmanagedType.U2)]
        public ushort sThreadNum;       // 刺しゅう機が管理している糸番号

        /// <summary>
        /// Bytes 58 to 63 pad the record out to 64.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] NoUse;
    }
}
