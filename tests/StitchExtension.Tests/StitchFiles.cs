using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Builds stitch files for the tests, in the encodings of shared/FORMATS.md.
/// </summary>
public static class StitchFiles
{
    public const int Normal = 0, Jump = 1, Change = 2, End = 3;

    /// <summary>A code-1 (DST/TAP) record.</summary>
    public static byte[] Tap(int x, int y, int kind = Normal)
    {
        var b = new byte[] { 0, 0, (byte)(0x03 | new[] { 0x00, 0x80, 0xC0, 0xF0 }[kind]) };
        // weight order 1, 3, 9, 27, 81: (byte, bit for +x), (byte, bit for +y, bit for -y)
        int[,] xs = { { 0, 0 }, { 1, 0 }, { 0, 2 }, { 1, 2 }, { 2, 2 } };
        int[,] ys = { { 0, 7, 6 }, { 1, 7, 6 }, { 0, 5, 4 }, { 1, 5, 4 }, { 2, 5, 4 } };
        for (int i = 0; i < 5; i++)
        {
            int rx = ((x % 3) + 4) % 3 - 1, ry = ((y % 3) + 4) % 3 - 1;
            if (rx != 0) b[xs[i, 0]] |= (byte)(1 << (xs[i, 1] + (rx < 0 ? 1 : 0)));
            if (ry != 0) b[ys[i, 0]] |= (byte)(1 << (ry > 0 ? ys[i, 1] : ys[i, 2]));
            x = (x - rx) / 3;
            y = (y - ry) / 3;
        }
        return b;
    }

    /// <summary>A code-2 (DSB) record: control, y, x.</summary>
    public static byte[] Dsb(int x, int y, int control = 0x80)
    {
        return new[] { (byte)(control | (y < 0 ? 0x40 : 0) | (x < 0 ? 0x20 : 0)), (byte)Math.Abs(y), (byte)Math.Abs(x) };
    }

    /// <summary>A code-3 (DSZ) record: y, x, control.</summary>
    public static byte[] Dsz(int x, int y, int control = 0x80)
    {
        return new[] { (byte)Math.Abs(y), (byte)Math.Abs(x), (byte)(control | (x < 0 ? 0x40 : 0) | (y < 0 ? 0x20 : 0)) };
    }

    public static byte[] Join(IEnumerable<byte[]> parts)
    {
        return parts.SelectMany(p => p).ToArray();
    }

    /// <summary>A square of four 10 mm stitches, a colour change, a zigzag: 7 records and the end.</summary>
    public static byte[] TapBody()
    {
        return Join(new[]
        {
            Tap(100, 0), Tap(0, 100), Tap(-100, 0), Tap(0, -100), Tap(0, 0, Change),
            Tap(20, -20), Tap(20, 20), Tap(0, 0, End)
        });
    }

    /// <summary>The 512-byte text header of .DST, .DSB and .DSZ files.</summary>
    public static byte[] Header512()
    {
        var header = Enumerable.Repeat((byte)' ', 512).ToArray();
        System.Text.Encoding.ASCII.GetBytes("LA:TEST     \r").CopyTo(header, 0);
        return header;
    }

    /// <summary>
    /// An .HP1 file: the header marks, the repeat count, one 64-byte thread record a colour at
    /// 1000h, and the body from byte 69632.
    /// </summary>
    public static byte[] Hp1(byte[] body, short repeat, params uint[] colors)
    {
        var file = new byte[69632 + body.Length];
        CONSTANTS.HP1_HEADER_MARKS.CopyTo(file, 0);
        BitConverter.GetBytes(repeat).CopyTo(file, 0xA4);
        for (int i = 0; i < colors.Length; i++)
        {
            BitConverter.GetBytes((ushort)(i + 1)).CopyTo(file, 0x1000 + 64 * i);
            BitConverter.GetBytes(colors[i]).CopyTo(file, 0x1000 + 64 * i + 4);
        }
        body.CopyTo(file, 69632);
        return file;
    }

    /// <summary>Writes the data to a new file with the given extension and returns its path.</summary>
    public static string Write(byte[] data, string ext)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        File.WriteAllBytes(path, data);
        return path;
    }
}
