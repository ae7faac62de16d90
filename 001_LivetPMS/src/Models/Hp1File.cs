using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using StitchExtension;

namespace LivetPMS.Models
{
    /// <summary>
    /// Reads and writes .HP1 design files: the HP1HED header at 0, one ThreadBin record a colour
    /// block at 1000h, and the stitch data in the TAP (code 1) encoding from byte 69632. It uses no
    /// WPF type, so it also runs where only the models load.
    /// </summary>
    public static class Hp1File
    {
        /// <summary>
        /// The header bytes the program hands to Stitch.Hp1HeaderUpdate.
        /// </summary>
        public const int HeaderSize = 4096;

        public const int ThreadOffset = 0x1000;

        public const int DataOffset = 69632;

        /// <summary>
        /// The most thread records the header block holds.
        /// </summary>
        public const int MaxThreads = 250;

        /// <summary>
        /// The largest move one code-1 record holds, in each axis.
        /// </summary>
        private const int MaxMove = 121;

        // b2 of a code-1 record for a stitch, a jump, a colour change and the end.
        private const byte TapStitch = 0x03;
        private const byte TapJump = 0x83;
        private const byte TapColorChange = 0xC3;
        private const byte TapEnd = 0xF3;

        /// <summary>
        /// The (byte, bit for +, bit for −) of each weight 1, 3, 9, 27, 81 of a code-1 record.
        /// </summary>
        private static readonly int[,] TapBitsX = { { 0, 0, 1 }, { 1, 0, 1 }, { 0, 2, 3 }, { 1, 2, 3 }, { 2, 2, 3 } };
        private static readonly int[,] TapBitsY = { { 0, 7, 6 }, { 1, 7, 6 }, { 0, 5, 4 }, { 1, 5, 4 }, { 2, 5, 4 } };

        /// <summary>
        /// Reads a whole .HP1 file as the program does (Hp1HeaderUpdate on its first 4096 bytes,
        /// HoleConversion from byte 69632) and takes the colours of its thread records into
        /// ColorList. Returns null for data that is no complete .HP1 file.
        /// </summary>
        public static Stitch Read(byte[] file)
        {
            Stitch sth = new Stitch();
            if (file.Length < DataOffset || sth.dataFormatJudge(0, file) != 10)
            {
                return null;
            }

            byte[] header = new byte[HeaderSize];
            Buffer.BlockCopy(file, 0, header, 0, header.Length);
            sth.Hp1HeaderUpdate(header);

            byte[] data = new byte[file.Length - DataOffset];
            Buffer.BlockCopy(file, DataOffset, data, 0, data.Length);
            if (sth.HoleConversion(data) != 0)
            {
                return null;
            }

            List<ThreadBin> threads = Threads(file);
            for (int i = 0; i < threads.Count && i < sth.ColorList.Length; i++)
            {
                sth.ColorList[i] = threads[i].dwColor;
            }
            return sth;
        }

        /// <summary>
        /// The thread records of an .HP1 file, up to the first with a zero register code.
        /// </summary>
        public static List<ThreadBin> Threads(byte[] file)
        {
            List<ThreadBin> threads = new List<ThreadBin>();
            int size = Marshal.SizeOf(typeof(ThreadBin));
            GCHandle pin = GCHandle.Alloc(file, GCHandleType.Pinned);
            try
            {
                for (int i = 0; i < MaxThreads; i++)
                {
                    ThreadBin thread = (ThreadBin)Marshal.PtrToStructure(pin.AddrOfPinnedObject() + ThreadOffset + i * size, typeof(ThreadBin));
                    if (thread.sRegisterCode == 0)
                    {
                        break;
                    }
                    threads.Add(thread);
                }
            }
            finally
            {
                pin.Free();
            }
            return threads;
        }

        /// <summary>
        /// Writes the decoded design as an .HP1 file. The header gets the marks of
        /// CONSTANTS.HP1_HEADER_MARKS and the number of threads (sColorVol); each thread, one a
        /// colour block and at most MaxThreads, becomes a ThreadBin record. Every array of the
        /// header must have its marshalled size, as in a header read by Stitch.Hp1HeaderUpdate.
        /// </summary>
        public static void Save(string path, Stitch design, HP1HED header, IList<ThreadData> threads)
        {
            byte[] block = new byte[DataOffset];
            header.bHeaderMark0 = CONSTANTS.HP1_HEADER_MARKS[0];
            header.bHeaderMark1 = CONSTANTS.HP1_HEADER_MARKS[1];
            header.bHeaderMark2 = CONSTANTS.HP1_HEADER_MARKS[2];
            header.bHeaderMark3 = CONSTANTS.HP1_HEADER_MARKS[3];
            header.bHeaderMark4 = CONSTANTS.HP1_HEADER_MARKS[4];
            header.bHeaderMark5 = CONSTANTS.HP1_HEADER_MARKS[5];
            header.sColorVol = (short)threads.Count;
            Put(block, 0, header);

            int size = Marshal.SizeOf(typeof(ThreadBin));
            for (int i = 0; i < threads.Count; i++)
            {
                ThreadData t = threads[i];
                ThreadBin record = new ThreadBin
                {
                    sRegisterCode = t.RegisterCode,
                    byMakerCode = BitConverter.GetBytes(t.MakerCode),
                    dwColor = t.Color,
                    byName = Ascii(t.FreeName, 32),
                    byFactoryCode = Ascii(t.FactoryCode, 16),
                    sThreadNum = t.ThreadNumber,
                    NoUse = new byte[6]
                };
                Put(block, ThreadOffset + i * size, record);
            }

            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                fs.Write(block, 0, block.Length);
                byte[] data = TapData(design.StitchDataList);
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Encodes the stitches in code 1 up to the end (Func 15), then writes the end record,
        /// which carries no move (its bits 4 and 5 are both set).
        /// </summary>
        private static byte[] TapData(IList<StitchData> stitches)
        {
            List<byte> data = new List<byte>();
            foreach (StitchData s in stitches)
            {
                if (s.Func == 15)
                {
                    // A move on the end entry goes before the end record, as a jump.
                    if (s.Xdata != 0 || s.Ydata != 0)
                    {
                        AddMove(data, s.Xdata, s.Ydata, TapJump);
                    }
                    break;
                }
                AddMove(data, s.Xdata, s.Ydata, s.Func == 16 ? TapJump : s.Func == 64 ? TapColorChange : TapStitch);
            }
            data.AddRange(TapRecord(0, 0, TapEnd));
            return data.ToArray();
        }

        /// <summary>
        /// Adds one move, split over several records where it is beyond ±121: the parts before
        /// the last are jumps, as Stitch splits moves.
        /// </summary>
        private static void AddMove(List<byte> data, int x, int y, byte kind)
        {
            int parts = Math.Max(1, (Math.Max(Math.Abs(x), Math.Abs(y)) + MaxMove - 1) / MaxMove);
            for (int k = 1; k <= parts; k++)
            {
                int dx = x * k / parts - x * (k - 1) / parts;
                int dy = y * k / parts - y * (k - 1) / parts;
                data.AddRange(TapRecord(dx, dy, k < parts ? TapJump : kind));
            }
        }

        /// <summary>
        /// One code-1 record: each axis in balanced ternary over the weights 1, 3, 9, 27, 81.
        /// </summary>
        private static byte[] TapRecord(int x, int y, byte kind)
        {
            byte[] b = { 0, 0, kind };
            for (int i = 0; i < 5; i++)
            {
                int dx = Digit(x), dy = Digit(y);
                if (dx != 0) b[TapBitsX[i, 0]] |= (byte)(1 << TapBitsX[i, dx > 0 ? 1 : 2]);
                if (dy != 0) b[TapBitsY[i, 0]] |= (byte)(1 << TapBitsY[i, dy > 0 ? 1 : 2]);
                x = (x - dx) / 3;
                y = (y - dy) / 3;
            }
            return b;
        }

        /// <summary>
        /// The lowest balanced-ternary digit (−1, 0 or 1) of a value.
        /// </summary>
        private static int Digit(int value)
        {
            int r = ((value % 3) + 3) % 3;
            return r == 2 ? -1 : r;
        }

        private static byte[] Ascii(string text, int length)
        {
            byte[] bytes = new byte[length];
            if (!string.IsNullOrEmpty(text))
            {
                Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, length), bytes, 0);
            }
            return bytes;
        }

        /// <summary>
        /// Marshals a structure into the buffer at the offset.
        /// </summary>
        private static void Put(byte[] buffer, int offset, object value)
        {
            GCHandle pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, pin.AddrOfPinnedObject() + offset, false);
            }
            finally
            {
                pin.Free();
            }
        }
    }
}
