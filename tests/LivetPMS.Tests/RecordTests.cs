/*
 * Checks the fixed-layout records exchanged with machines by copying them to and from raw bytes
 * with Marshal. That lets hand-written byte offsets be checked against the struct layouts. ToBytes
 * and FromBytes pin a byte array for the duration of one copy, and Put writes ASCII text at an
 * offset. The tests cover status parsing into EmbMachine, a work-instruction record written and
 * read back, and the sizes of the database records.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using LivetPMS.Models;
using LivetPMS.Properties;
using Xunit;

/// <summary>
/// The fixed binary records exchanged with the machines.
/// </summary>
public class RecordTests
{
    private static byte[] ToBytes(object record)
    {
        // Marshal.SizeOf gives the unmanaged size, which is the size the tests assert: 256, 128 or
        // 64.
        var bytes = new byte[Marshal.SizeOf(record)];
        // Pinned so the address stays fixed while StructureToPtr writes through it.
        var pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        Marshal.StructureToPtr(record, pin.AddrOfPinnedObject(), false);
        pin.Free();
        return bytes;
    }

    private static T FromBytes<T>(byte[] bytes)
    {
        var pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        var record = (T)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(T));
        pin.Free();
        return record;
    }

    private static void Put(byte[] bytes, int offset, string text)
    {
        Encoding.ASCII.GetBytes(text).CopyTo(bytes, offset);
    }

    [Fact]
    public void AMachineStatusRecordIsRead()
    {
        // Offsets used below: name 0, needles 16, heads 18, speed 20, status 32, frame 34, 16-byte
        // thread slots from 64 (colour at +0, number at +6), and user account 316.
        var bytes = new byte[1060];
        Put(bytes, 0, "MC-01");
        BitConverter.GetBytes((short)2).CopyTo(bytes, 16);      // needles
        BitConverter.GetBytes((short)4).CopyTo(bytes, 18);      // heads
        BitConverter.GetBytes((short)800).CopyTo(bytes, 20);    // speed
        BitConverter.GetBytes((short)3).CopyTo(bytes, 32);      // status
        // The frame name is padded with spaces, and the test expects it read back without them.
        Put(bytes, 34, "FR-A            ");
        // Three slots are written, but the record says 2 needles, so slot 2 must come back empty.
        for (int i = 0; i < 3; i++)
        {
            BitConverter.GetBytes(0xFF000010u + (uint)i).CopyTo(bytes, 64 + 16 * i);
            BitConverter.GetBytes((ushort)(100 + i)).CopyTo(bytes, 64 + 16 * i + 6);
        }
        Put(bytes, 316, "operator");
        var record = FromBytes<EmbMachine.MachineBin>(bytes);

        var mac = new EmbMachine();
        mac.PropertyFromBinary(record);
        Assert.Equal("MC-01", mac.pmsMachineName);
        Assert.Equal(4, mac.pmsHeadCount);
        Assert.Equal(3, mac.pmsStatus);
        Assert.Equal("FR-A", mac.pmsFrameName);
        Assert.Equal("operator", mac.pmsUserAccountName);
        // Only as many thread slots as needles are taken.
        Assert.Equal(0xFF000011u, mac.pmsThread[1].ColorCode);
        Assert.Equal(101, mac.pmsThread[1].ThreadNumber);
        Assert.Equal(0u, mac.pmsThread[2].ColorCode);
        // Until the machine has sent its speed tables, its speed is the record's; then the
        // tables' first entries, times ten.
        Assert.Equal(800u, mac.pmsSpeed);
        // With the tables set, the speeds are 90 × 10 = 900 and 60 × 10 = 600.
        mac.tblSpeed_T[0] = 90;
        mac.tblSpeed_C[0] = 60;
        mac.PropertyFromBinary(record);
        Assert.Equal(900u, mac.pmsSpeed);
        Assert.Equal(600u, mac.pmsSpeedCap);
    }

    [Fact]
    public void AWorkInstructionRecordIsWrittenAndReadBack()
    {
        // The test expects this setting to appear as the record's dwCancelMode.
        Settings.Default.SettingConnectedMachineMode = 1;
        var wi = new WorkInstruction
        {
            wiMachineName = "MC-01", wiSequenceNumber = 3, wiWorkInstructionCode = "WI-0001",
            wiEmbCode = Path.Combine("designs", "ROSE.HP1"), wiPlanCount = 10, wiAchievementCount = 4,
            wiPlanTime = 33, wiExpirationDate = 20261231, wiFrameCode = "A-FRAME-CODE-OF-MORE-THAN-16",
            wiFabricIndex = 7, wiStatus = 1, DeliveryTime = new DateTime(2026, 12, 14, 8, 30, 15, 500),
        };
        // Index 29 with 4096, a value too large for a byte, checks the array's reach and element
        // width.
        wi.wiArraySubMaterial[29] = 4096;

        byte[] bytes = ToBytes(wi.ToBinaryHp1Add());
        Assert.Equal(256, bytes.Length);
        var record = FromBytes<WorkInstruction.WorkInstructionBinHp1Add>(bytes);
        Assert.Equal(1, record.dwCancelMode);
        // Eight little-endian 16-bit fields: year 2026 = 0x07EA, month 12, day of week, day 14,
        // hour 8, minute 30, second 15, and milliseconds 500 = 0x01F4.
        Assert.Equal(new byte[] { 0xEA, 0x07, 12, 0, (byte)wi.DeliveryTime.DayOfWeek, 0, 14, 0, 8, 0, 30, 0, 15, 0, 0xF4, 0x01 }, record.bDeliveryTime);

        var back = new WorkInstruction();
        back.PropertyFromBinary(record);
        Assert.Equal("MC-01", back.wiMachineName);
        Assert.Equal(3u, back.wiSequenceNumber);
        Assert.Equal("WI-0001", back.wiWorkInstructionCode);
        // The directory and the extension of the stored path are dropped on the way back.
        Assert.Equal("ROSE", back.wiEmbCode);
        Assert.Equal(10, back.wiPlanCount);
        Assert.Equal(4, back.wiAchievementCount);
        Assert.Equal(33u, back.wiPlanTime);
        Assert.Equal(20261231u, back.wiExpirationDate);
        // A frame code longer than 16 characters must still come back equal.
        Assert.Equal(wi.wiFrameCode, back.wiFrameCode);
        Assert.Equal(7, back.wiFabricIndex);
        Assert.Equal(1, back.wiStatus);
        Assert.Equal(wi.wiArraySubMaterial, back.wiArraySubMaterial);
    }

    [Fact]
    public void DatabaseRecordsHaveTheirSizes()
    {
        Assert.Equal(128, ToBytes(new FrameData { FrameCode = "FR-1" }.ToBinary()).Length);
        Assert.Equal(128, ToBytes(new Fabric { FactoryCode = "FB-1" }.ToBinary()).Length);
        Assert.Equal(64, ToBytes(new SubMaterial { FactoryCode = "SM-1" }.ToBinary()).Length);
    }
}
