/*
 * Drives the thumbnail, info-tip and icon handlers through the calls a shell host makes, on files
 * built by StitchFiles. Thumbnails get their bytes through a MemoryStream; info tips and icons
 * load a path written to the temp folder. Colour checks scan every pixel without alpha, so they
 * show which palette entries were drawn but not where.
 */
using System;
using System.Drawing;
using System.IO;
using SharpShell.SharpInfoTipHandler;
using StitchExtension;
using Xunit;
using static StitchFiles;

/// <summary>
/// The three handlers, called as the host calls them.
/// </summary>
public class HandlerTests
{
    /// <summary>
    /// The bitmap width equals the width asked for, as the width assertions check.
    /// </summary>
    private static Bitmap Thumbnail(byte[] file, uint width = 64)
    {
        var handler = new StitchThumbnailHandler();
        handler.Initialize(new MemoryStream(file));
        return handler.GetThumbnail(width);
    }

    private static bool HasColor(Bitmap bmp, uint rgb)
    {
        for (int y = 0; y < bmp.Height; y++)
        {
            for (int x = 0; x < bmp.Width; x++)
            {
                // The mask drops alpha, so rgb is given as 0xRRGGBB.
                if ((bmp.GetPixel(x, y).ToArgb() & 0xFFFFFF) == rgb) return true;
            }
        }
        return false;
    }

    private static string InfoTip(string path)
    {
        var handler = new StitchInfoTipHandler();
        handler.Load(path);
        return handler.GetInfoTip(RequestedInfoType.Basic, false);
    }

    [Fact]
    public void ThumbnailOfDstRetriesAfterTheHeaderInDarkRed()
    {
        // At offset 0 the whole DST is judged -1, so the picture comes from the retry after 512
        // bytes, drawn in dark red entry 0.
        var bmp = Thumbnail(Join(new[] { Header512(), TapBody() }));

        Assert.Equal(64, bmp.Width);
        Assert.True(HasColor(bmp, CONSTANTS.TBLCOLOR_DARKRED[0]));
    }

    [Fact]
    public void ThumbnailOfHp1UsesItsThreadColours()
    {
        var bmp = Thumbnail(Hp1(TapBody(), 1, 0xFF0000, 0x00FF00));

        Assert.True(HasColor(bmp, 0xFF0000));
        Assert.True(HasColor(bmp, 0x00FF00));
    }

    [Fact]
    public void ThumbnailOfTapWrapsTheDarkBlueTable()
    {
        // Nine colour changes, each block one stitch on a row of its own; block 0 is empty, so
        // entry 0 shows only where block 8 wraps round to it.
        var parts = new System.Collections.Generic.List<byte[]>();
        for (int n = 0; n < 9; n++)
        {
            parts.Add(Tap(0, 0, Change));
            parts.Add(Tap(0, -10, Jump));
            // Rows alternate direction, so each block draws a separate 100-unit line.
            parts.Add(Tap(n % 2 == 0 ? 100 : -100, 0));
        }
        parts.Add(Tap(0, 0, End));
        var bmp = Thumbnail(Join(parts));

        Assert.True(HasColor(bmp, CONSTANTS.TBLCOLOR_DARKBLUE[0]));
        Assert.True(HasColor(bmp, CONSTANTS.TBLCOLOR_DARKBLUE[7]));
    }

    [Fact]
    public void ThumbnailOfShortHp1OrJunkIsAPicture()
    {
        var hp1 = Hp1(new byte[0], 1);
        // 1000 bytes is far short of the 69632 at which the body starts.
        Array.Resize(ref hp1, 1000);
        Assert.Equal(32, Thumbnail(hp1, 32).Width);
        Assert.Equal(32, Thumbnail(Join(new[] { Header512(), new byte[] { 1, 2, 4, 5 } }), 32).Width);
    }

    [Fact]
    public void InfoTipOfDstAndDsz()
    {
        string path = Write(Join(new[] { Header512(), TapBody() }), ".DST");

        // Traced from TapBody: seven records plus the end give 8 stitches, x runs 0 to 100 and y
        // runs -20 to 100, so 100 and 120 units read as 10.0 mm and 12.0 mm.
        Assert.Equal(string.Format(
            "[ {0} ]{1}Stitch count  : 8{1}Color change  : 1{1}Design width  : 10.0 mm{1}Design height : 12.0 mm{1}",
            Path.GetFileName(path), Environment.NewLine), InfoTip(path));
        // One DSZ stitch of 25 units in x gives 2.5 mm, the same 0.1 mm unit.
        Assert.Contains("Design width  : 2.5 mm", InfoTip(Write(Join(new[] { Header512(), Dsz(25, 5), Dsz(0, 0, 0x9B) }), ".DSZ")));
    }

    [Fact]
    public void InfoTipErrors()
    {
        // Two records with no end record match no encoding.
        Assert.Equal("Format Error", InfoTip(Write(new byte[] { 1, 2, 3, 4, 5, 6 }, ".TAP")));
        // An HP1 file read from offset 0 holds a header where the stitch data should be.
        Assert.Equal("Stitich data Error [ E-2 ]", InfoTip(Write(Hp1(TapBody(), 1), ".TAP")));
        // A path that does not exist gives this text rather than an exception.
        Assert.Equal("Error data", InfoTip(Path.Combine(Path.GetTempPath(), "missing.DST")));
    }

    [Fact]
    public void IconOfDsbOrOfAShortDstComesInTheSizeAskedFor()
    {
        var handler = new StitchIconHandler();
        handler.Load(Write(Join(new[] { Header512(), Dsb(10, 10), Dsb(0, 0, 0xF8) }), ".DSB"));

        Assert.Equal(new Size(16, 16), handler.GetFileIcon(true, 16).Size);
        // A .DST file shorter than its header.
        handler.Load(Write(new byte[100], ".DST"));
        // 100 zero bytes, fewer than the 512 of a header, still give an icon of the size asked
        // for.
        Assert.Equal(new Size(16, 16), handler.GetFileIcon(true, 16).Size);
    }
}
