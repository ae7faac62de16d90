using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using StitchExtension;

/// <summary>
/// One decoded stitch record: the move in 0.1 mm (y grows upwards) and its function code.
/// </summary>
public struct StitchData
{
    public sbyte Xdata;
    public sbyte Ydata;
    public int Func;
}

/// <summary>
/// Reads embroidery stitch data: judges its encoding, decodes it into StitchDataList, reads the
/// HP1 header and draws previews. Used by the shell handlers and by LivetPMS, so it stands in the
/// global namespace.
/// </summary>
public class Stitch
{
    // Function codes of StitchDataList entries.
    private const int FUNC_STITCH = 0;
    private const int FUNC_END = 15;
    private const int FUNC_JUMP = 16;
    private const int FUNC_COLORCHANGE = 64;

    // A trim read from code 2 or 3, before it becomes jumps.
    private const int TRIM = -2;

    // Error numbers of HoleConversion.
    private const int ERROR_FORMAT = 1;
    private const int ERROR_HEADER = 2;

    // Format codes of dataFormatJudge.
    private const int FORMAT_TAP = 1;
    private const int FORMAT_TBIN = 2;
    private const int FORMAT_TCODE = 3;
    private const int FORMAT_HP1 = 10;

    /// <summary>
    /// The bits of a code-1 record (byte, bit) and what each adds to x and to y.
    /// </summary>
    private static readonly int[,] TapBitsX = { { 0, 0, 1 }, { 0, 1, -1 }, { 0, 2, 9 }, { 0, 3, -9 }, { 1, 0, 3 }, { 1, 1, -3 }, { 1, 2, 27 }, { 1, 3, -27 }, { 2, 2, 81 }, { 2, 3, -81 } };
    private static readonly int[,] TapBitsY = { { 0, 7, 1 }, { 0, 6, -1 }, { 0, 5, 9 }, { 0, 4, -9 }, { 1, 7, 3 }, { 1, 6, -3 }, { 1, 5, 27 }, { 1, 4, -27 }, { 2, 5, 81 }, { 2, 4, -81 } };

    private int minX, minY, maxY;

    public Stitch()
    {
        Clean();
    }

    public List<StitchData> StitchDataList { get; } = new List<StitchData>();

    /// <summary>
    /// The colour (0xRRGGBB, the top byte ignored) of each colour block of the preview.
    /// </summary>
    public uint[] ColorList { get; private set; }

    public int StitchCount { get; private set; }

    public int ColorChange { get; private set; }

    /// <summary>
    /// The extent of the design in 0.1 mm.
    /// </summary>
    public int DesignWidth { get; private set; }

    public int DesignHeight { get; private set; }

    public HP1HED Hp1Header { get; private set; }

    /// <summary>
    /// Forgets every design value read so far.
    /// </summary>
    public void Clean()
    {
        StitchDataList.Clear();
        ColorList = new uint[250];
        StitchCount = ColorChange = DesignWidth = DesignHeight = 0;
        minX = minY = maxY = 0;
        Hp1Header = default(HP1HED);
    }

    /// <summary>
    /// Judges the data from <paramref name="offset"/> on: 10 for an HP1 header, 1, 2 or 3 for data
    /// that reads cleanly in that encoding, -1 for anything else.
    /// </summary>
    public int dataFormatJudge(int offset, byte[] data)
    {
        if (data.Length - offset >= CONSTANTS.HP1_HEADER_MARKS.Length)
        {
            bool marks = true;
            for (int i = 0; i < CONSTANTS.HP1_HEADER_MARKS.Length; i++)
            {
                marks &= data[offset + i] == CONSTANTS.HP1_HEADER_MARKS[i];
            }
            if (marks) return FORMAT_HP1;
        }

        foreach (int format in new[] { FORMAT_TAP, FORMAT_TBIN, FORMAT_TCODE })
        {
            if (Decode(data, offset, format, null)) return format;
        }
        return -1;
    }

    /// <summary>
    /// Decodes stitch data (no header) into StitchDataList and works out the counts and size.
    /// Returns 0, or 1 for data in no known encoding and 2 for an HP1 header where stitch data
    /// should be.
    /// </summary>
    public int HoleConversion(byte[] data)
    {
        StitchDataList.Clear();
        int format = dataFormatJudge(0, data);
        if (format == -1) return ERROR_FORMAT;
        if (format == FORMAT_HP1) return ERROR_HEADER;
        Decode(data, 0, format, StitchDataList);

        int x = 0, y = 0, maxX = 0;
        minX = minY = maxY = 0;
        ColorChange = 0;
        foreach (StitchData s in StitchDataList)
        {
            x += s.Xdata;
            y += s.Ydata;
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            if (s.Func == FUNC_COLORCHANGE) ColorChange++;
        }
        StitchCount = StitchDataList.Count;
        DesignWidth = maxX - minX;
        DesignHeight = maxY - minY;
        if (ColorList.Length <= ColorChange)
        {
            uint[] colors = ColorList;
            Array.Resize(ref colors, ColorChange + 1);
            ColorList = colors;
        }
        return 0;
    }

    /// <summary>
    /// Reads the HP1 header (HP1HED) from the start of the given header bytes.
    /// </summary>
    public void Hp1HeaderUpdate(byte[] header)
    {
        GCHandle pin = GCHandle.Alloc(header, GCHandleType.Pinned);
        try
        {
            Hp1Header = (HP1HED)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(HP1HED));
        }
        finally
        {
            pin.Free();
        }
    }

    /// <summary>
    /// Draws the decoded stitches, each colour block in its ColorList colour, into a square of the
    /// given width. Jumps are left out.
    /// </summary>
    public Bitmap CreateThumbnail(uint width)
    {
        int size = (int)width;
        Bitmap bmp = new Bitmap(size, size);
        float margin = size / 16f;
        float scale = (size - 2 * margin) / Math.Max(1, Math.Max(DesignWidth, DesignHeight));
        float left = margin + (size - 2 * margin - DesignWidth * scale) / 2;
        float top = margin + (size - 2 * margin - DesignHeight * scale) / 2;

        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            int x = 0, y = 0, block = 0;
            foreach (StitchData s in StitchDataList)
            {
                PointF from = new PointF(left + (x - minX) * scale, top + (maxY - y) * scale);
                x += s.Xdata;
                y += s.Ydata;
                if (s.Func == FUNC_COLORCHANGE)
                {
                    block++;
                }
                else if (s.Func == FUNC_STITCH)
                {
                    uint c = ColorList[block];
                    using (Pen pen = new Pen(Color.FromArgb(255, (int)(c >> 16) & 0xFF, (int)(c >> 8) & 0xFF, (int)c & 0xFF)))
                    {
                        g.DrawLine(pen, from, new PointF(left + (x - minX) * scale, top + (maxY - y) * scale));
                    }
                }
            }
        }
        return bmp;
    }

    /// <summary>
    /// The picture shown for data that is no stitch file.
    /// </summary>
    public Bitmap CreateThumbnailForError(uint width)
    {
        return new Bitmap(StitchExtension.Properties.Resource.Error_icon, (int)width, (int)width);
    }

    /// <summary>
    /// The picture shown instead of a preview: the HP1 picture for format 10, else the error one.
    /// </summary>
    public Bitmap CreateThumbnailForBitmap(uint width, int code)
    {
        Bitmap source = code == FORMAT_HP1 ? StitchExtension.Properties.Resource.Stitch_HP1 : StitchExtension.Properties.Resource.FunctionError;
        return new Bitmap(source, (int)width, (int)width);
    }

    /// <summary>
    /// Reads the records of one encoding from <paramref name="offset"/> on. Returns whether the
    /// data is whole records of known kinds, ended by the end record where the encoding has one;
    /// with a list given, the records are added to it.
    /// </summary>
    private static bool Decode(byte[] data, int offset, int format, List<StitchData> list)
    {
        int records = 0;
        for (int i = offset; i + 3 <= data.Length; i += 3, records++)
        {
            byte b0 = data[i], b1 = data[i + 1], b2 = data[i + 2];
            int x, y, func;
            if (format == FORMAT_TAP)
            {
                if ((b2 & 0x03) != 0x03) return false;
                x = y = 0;
                for (int n = 0; n < TapBitsX.GetLength(0); n++)
                {
                    if ((data[i + TapBitsX[n, 0]] >> TapBitsX[n, 1] & 1) != 0) x += TapBitsX[n, 2];
                    if ((data[i + TapBitsY[n, 0]] >> TapBitsY[n, 1] & 1) != 0) y += TapBitsY[n, 2];
                }
                func = (b2 & 0xF3) == 0xF3 ? FUNC_END : (b2 & 0xC3) == 0xC3 ? FUNC_COLORCHANGE : (b2 & 0x83) == 0x83 ? FUNC_JUMP : FUNC_STITCH;
            }
            else if (format == FORMAT_TBIN)
            {
                // control, y, x
                y = (b0 & 0x40) != 0 ? -b1 : b1;
                x = (b0 & 0x20) != 0 ? -b2 : b2;
                func = ControlFunc(b0, 0xF8, 0xE7, 0xE8, 0xE9, 0xF7);
            }
            else
            {
                // y, x, control
                y = (b2 & 0x20) != 0 ? -b0 : b0;
                x = (b2 & 0x40) != 0 ? -b1 : b1;
                func = ControlFunc(b2, -1, 0x9B, 0x82, 0x83, 0x9A);
            }

            if (func == -1) return false;
            if (list != null) Add(list, x, y, func);
            if (func == FUNC_END) return true;
        }
        // Code 3 has no end record: whole records of known kinds are enough.
        return format == FORMAT_TCODE && records > 0;
    }

    /// <summary>
    /// The function of a code-2 or code-3 control byte, or -1 for an unknown one. A trim becomes
    /// three jumps, which is how the machine reads a trim in the other encodings.
    /// </summary>
    private static int ControlFunc(byte control, int end, int trim, int stop, int firstColor, int lastColor)
    {
        if (control == end) return FUNC_END;
        if (control == trim) return TRIM;
        if (control == stop || (control >= firstColor && control <= lastColor)) return FUNC_COLORCHANGE;
        if ((control & 0x1F) == 0) return FUNC_STITCH;
        if ((control & 0x1F) == 1) return FUNC_JUMP;
        return -1;
    }

    /// <summary>
    /// Adds one record, split into moves an sbyte holds; the parts before the last are jumps, so
    /// the needle goes down only where the record says.
    /// </summary>
    private static void Add(List<StitchData> list, int x, int y, int func)
    {
        bool trim = func == TRIM;
        if (trim) func = FUNC_JUMP;
        int parts = (Math.Max(Math.Abs(x), Math.Abs(y)) + 126) / 127;
        for (int k = 1; k <= Math.Max(parts, 1); k++)
        {
            int dx = parts == 0 ? 0 : x * k / parts - x * (k - 1) / parts;
            int dy = parts == 0 ? 0 : y * k / parts - y * (k - 1) / parts;
            int f = k < parts ? FUNC_JUMP : func;
            list.Add(new StitchData { Xdata = (sbyte)dx, Ydata = (sbyte)dy, Func = f });
        }
        if (trim)
        {
            list.Add(new StitchData { Func = FUNC_JUMP });
            list.Add(new StitchData { Func = FUNC_JUMP });
        }
    }
}
