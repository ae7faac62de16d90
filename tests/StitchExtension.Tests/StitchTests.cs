using System.Linq;
using Xunit;
using static StitchFiles;

/// <summary>
/// The rules the handlers rest on: judging the encodings and decoding them.
/// </summary>
public class StitchTests
{
    [Fact]
    public void JudgesEachEncodingAndJunk()
    {
        var sth = new Stitch();

        Assert.Equal(1, sth.dataFormatJudge(0, TapBody()));
        Assert.Equal(2, sth.dataFormatJudge(0, Join(new[] { Dsb(10, -10), Dsb(0, 0, 0xE9), Dsb(0, 0, 0xF8) })));
        Assert.Equal(3, sth.dataFormatJudge(0, Join(new[] { Dsz(10, -10), Dsz(0, 0, 0x83), Dsz(5, 5) })));
        Assert.Equal(10, sth.dataFormatJudge(0, Hp1(TapBody(), 1)));
        // A DST whole, with its text header, is judged -1: the handlers retry after 512 bytes.
        Assert.Equal(-1, sth.dataFormatJudge(0, Join(new[] { Header512(), TapBody() })));
        // Code 1 without its end record, and a DSZ with an unknown control byte.
        Assert.Equal(-1, sth.dataFormatJudge(0, TapBody().Take(21).ToArray()));
        Assert.Equal(-1, sth.dataFormatJudge(0, Join(new[] { Dsz(10, 10), new byte[] { 0, 0, 0x7F } })));
    }

    [Fact]
    public void HoleConversionCountsAndMeasures()
    {
        var sth = new Stitch();
        // A DSB stitch of 200 is split in a jump and a stitch; a trim becomes three jumps; a stop
        // is a colour change; the end is an entry too.
        int result = sth.HoleConversion(Join(new[]
        {
            Dsb(200, -30), Dsb(0, 0, 0xE7), Dsb(-50, 0, 0x81), Dsb(0, 0, 0xE8), Dsb(0, 0, 0xF8)
        }));

        Assert.Equal(0, result);
        Assert.Equal(8, sth.StitchCount);
        Assert.Equal(1, sth.ColorChange);
        Assert.Equal(200, sth.DesignWidth);
        Assert.Equal(30, sth.DesignHeight);
        Assert.Equal(new[] { 16, 0, 16, 16, 16, 16, 64, 15 }, sth.StitchDataList.Select(s => s.Func));
        Assert.Equal(new sbyte[] { 100, 100, 0, 0, 0, -50, 0, 0 }, sth.StitchDataList.Select(s => s.Xdata));
    }

    [Fact]
    public void Hp1HeaderIsReadAfterClean()
    {
        var sth = new Stitch();
        sth.Clean();
        sth.Hp1HeaderUpdate(Hp1(TapBody(), 3).Take(4096).ToArray());

        Assert.Equal(3, sth.Hp1Header.sRepeat);
        Assert.Equal(1, sth.HoleConversion(new byte[] { 9, 9, 9 }));
    }
}
