using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace LivetPMS.Models
{
    /// <summary>
    /// The messages exchanged with a machine, each named after the Log_Receiver_* text that tells
    /// of it. Recv_* are sent by the machine and Send_* by this program; the machine answers each
    /// database message with the same code and an empty body.
    /// </summary>
    public enum MachineMessageCode : ushort
    {
        /// <summary>Status record (EmbMachine.MachineBin), production management running.</summary>
        Recv_StatusExcuted = 1,
        /// <summary>Status record, production management not running on the machine.</summary>
        Recv_StatusUnexcuted,
        /// <summary>Status record, the machine is on its menu screen.</summary>
        Recv_StatusMenu,
        /// <summary>Status record, the machine is on its operation screen.</summary>
        Recv_StatusOperation,
        /// <summary>The speed tables: 128 sbyte of tblSpeed_T, then 128 of tblSpeed_C.</summary>
        Recv_SpeedData,
        /// <summary>Progress of the running instruction (WiElapsedBin).</summary>
        Recv_WiElapsed,
        /// <summary>The finished instruction (WorkInstructionBinHp1Add).</summary>
        Recv_WiComplete,
        /// <summary>
        /// A cancel (WorkInstructionBinHp1Add). This program sends it to ask for one, and the
        /// machine sends it when the instruction is cancelled.
        /// </summary>
        Recv_CancelOrder,
        /// <summary>An error on the machine: its number as a UInt16.</summary>
        Recv_ErrorMessage,
        /// <summary>The error is cleared; empty body.</summary>
        Recv_ErrorMessageRelease,
        /// <summary>The instruction to run (WorkInstructionBinHp1Add); its design follows.</summary>
        Send_WorkInstructionStart,
        /// <summary>The .HP1 design file; the machine answers with an empty one when it takes it.</summary>
        Send_WorkInstruction,
        /// <summary>The machine's answer when it does not take the instruction; empty body.</summary>
        Send_WorkInstructionSendError,
        /// <summary>ThreadBin records.</summary>
        Send_ThreadData,
        /// <summary>FrameData.FrameBin records.</summary>
        Send_FrameData,
        /// <summary>Fabric.FabricnBin records.</summary>
        Send_FabricData,
        /// <summary>SubMaterial.SubMaterialBin records.</summary>
        Send_SubMaterialData
    }

    /// <summary>
    /// Progress of the running instruction, sent by the machine. With Pack = 1 it is 16 + 2 + 4 + 4
    /// = 26 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WiElapsedBin
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byWorkInstructionCode;
        /// <summary>Pieces finished so far.</summary>
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 sAchievementCount;
        /// <summary>Stitches sewn of the piece in the frame.</summary>
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 dwStitch;
        /// <summary>Seconds spent sewing since the instruction started.</summary>
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 dwElapsedSecond;
    }

    /// <summary>
    /// The framing both ends use: before each record an 8-byte header of a mark (UInt16), the
    /// message code (UInt16) and the body length (Int32), little-endian. Records are the marshalled
    /// structs, several of one kind laid end to end.
    /// </summary>
    public static class MachineMessage
    {
        /// <summary>"PM". A header without it is not from a machine of this program.</summary>
        public const ushort Mark = 0x4D50;

        public static void Write(Stream stream, MachineMessageCode code, byte[] body)
        {
            var frame = new byte[8 + body.Length];
            BitConverter.GetBytes(Mark).CopyTo(frame, 0);
            BitConverter.GetBytes((ushort)code).CopyTo(frame, 2);
            BitConverter.GetBytes(body.Length).CopyTo(frame, 4);
            body.CopyTo(frame, 8);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Reads one message. Returns false when the stream ends before a header; throws
        /// InvalidDataException on a wrong mark or length, EndOfStreamException inside a message.
        /// </summary>
        public static bool Read(Stream stream, out MachineMessageCode code, out byte[] body)
        {
            code = 0;
            body = null;
            var header = new byte[8];
            int got = stream.Read(header, 0, header.Length);
            if (got == 0)
            {
                return false;
            }
            ReadExactly(stream, header, got);
            int length = BitConverter.ToInt32(header, 4);
            if (BitConverter.ToUInt16(header, 0) != Mark || length < 0)
            {
                throw new InvalidDataException("Not a machine message.");
            }
            code = (MachineMessageCode)BitConverter.ToUInt16(header, 2);
            body = new byte[length];
            ReadExactly(stream, body, 0);
            return true;
        }

        private static void ReadExactly(Stream stream, byte[] buffer, int offset)
        {
            while (offset < buffer.Length)
            {
                int got = stream.Read(buffer, offset, buffer.Length - offset);
                if (got == 0)
                {
                    throw new EndOfStreamException();
                }
                offset += got;
            }
        }

        /// <summary>
        /// Marshals a record (boxed struct, as ToBinary and ToBinaryHp1Add return) into its bytes.
        /// </summary>
        public static byte[] ToBytes(object record)
        {
            var bytes = new byte[Marshal.SizeOf(record)];
            var pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(record, pin.AddrOfPinnedObject(), false);
            }
            finally
            {
                pin.Free();
            }
            return bytes;
        }

        /// <summary>
        /// Lays the records of a list end to end.
        /// </summary>
        public static byte[] RecordsToBytes(IEnumerable<object> records)
        {
            return records.SelectMany(ToBytes).ToArray();
        }

        /// <summary>
        /// Reads the record of type T at offset; throws InvalidDataException when it does not fit.
        /// </summary>
        public static T FromBytes<T>(byte[] bytes, int offset = 0)
        {
            if (bytes.Length - offset < Marshal.SizeOf(typeof(T)))
            {
                throw new InvalidDataException("Record too short: " + typeof(T).Name);
            }
            var pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(pin.AddrOfPinnedObject() + offset, typeof(T));
            }
            finally
            {
                pin.Free();
            }
        }

        /// <summary>
        /// Text into a zero-filled field of size bytes, one char a byte as the records' ToBinary
        /// methods do; longer text is cut.
        /// </summary>
        public static byte[] Ascii(string text, int size)
        {
            var field = new byte[size];
            for (int i = 0; text != null && i < text.Length && i < size; i++)
            {
                field[i] = (byte)text[i];
            }
            return field;
        }

        /// <summary>
        /// The text of a field, up to its first zero byte.
        /// </summary>
        public static string Text(byte[] field)
        {
            int length = Array.IndexOf(field, (byte)0);
            return Encoding.ASCII.GetString(field, 0, length < 0 ? field.Length : length);
        }
    }
}
