using System.Collections.Generic;

/// <summary>
/// Tables shared by the shell handlers and LivetPMS. It stands in the global namespace, the only
/// one that the files of both parts see as written.
/// </summary>
public static class CONSTANTS
{
    /// <summary>
    /// Preview colours (0xRRGGBB) for stitch files that carry none, one a colour block.
    /// </summary>
    public static readonly List<uint> TBLCOLOR_DARKRED = new List<uint>
    {
        0x8B0000, 0xB22222, 0x800000, 0xA52A2A, 0x660000, 0x990033, 0x7F1F1F, 0xC04040
    };

    public static readonly List<uint> TBLCOLOR_DARKBLUE = new List<uint>
    {
        0x00008B, 0x191970, 0x000080, 0x27408B, 0x000066, 0x1F3F9F, 0x1F1F7F, 0x4060C0
    };

    /// <summary>
    /// Speed tables: the machine speed (rpm / 10) for each stitch length from 0 to 12.7 mm, in
    /// 0.1 mm steps. _T is the tubular (standard) frame, _C the cap frame.
    /// </summary>
    public static readonly sbyte[] TBL_SPDAVERAGE_T = SpeedTable(100, 40);
    public static readonly sbyte[] TBL_SPDAVERAGE_C = SpeedTable(80, 35);
    public static readonly sbyte[] TBL_SPD_SLOW_T = SpeedTable(80, 30);
    public static readonly sbyte[] TBL_SPD_SLOW_C = SpeedTable(60, 25);
    public static readonly sbyte[] TBL_SPD_QUICK_T = SpeedTable(120, 50);
    public static readonly sbyte[] TBL_SPD_QUICK_C = SpeedTable(100, 40);

    /// <summary>
    /// The six marks at the start of an HP1 header (HP1HED.bHeaderMark0..5).
    /// </summary>
    public static readonly byte[] HP1_HEADER_MARKS = { 0x48, 0x50, 0x31, 0x45, 0x4D, 0x42 };

    /// <summary>
    /// Full speed up to 3 mm, then falling evenly to the lowest speed at 12.7 mm.
    /// </summary>
    private static sbyte[] SpeedTable(int top, int lowest)
    {
        sbyte[] table = new sbyte[128];
        for (int i = 0; i < table.Length; i++)
        {
            table[i] = (sbyte)(i <= 30 ? top : top - (top - lowest) * (i - 30) / 97);
        }
        return table;
    }
}
