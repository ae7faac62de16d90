using System;
using System.IO;
using System.Linq;
using System.Text;
using LivetPMS.Models;
using StitchExtension;
using Xunit;
using static StitchFiles;

/// <summary>
/// The .HP1 files the design editor saves, read back as the program reads a work instruction's
/// design.
/// </summary>
public class Hp1FileTests
{
    private static Stitch Decode(byte[] body)
    {
        var sth = new Stitch();
        Assert.Equal(0, sth.HoleConversion(body));
        return sth;
    }

    /// <summary>
    /// Saves the design and reads the file back: judged 10, its header from the first 4096
    /// bytes, its stitches from byte 69632.
    /// </summary>
    private static Stitch SaveAndRead(Stitch design, HP1HED header, ThreadData[] threads, out byte[] file)
    {
        string path = Path.GetTempFileName();
        Hp1File.Save(path, design, header, threads);
        file = File.ReadAllBytes(path);
        File.Delete(path);

        var sth = new Stitch();
        Assert.Equal(10, sth.dataFormatJudge(0, file));
        sth.Clean();
        sth.Hp1HeaderUpdate(file.Take(4096).ToArray());
        Assert.Equal(0, sth.HoleConversion(file.Skip(69632).ToArray()));
        return sth;
    }

    [Fact]
    public void ADstDesignSavedAsHp1ReadsBackWithItsHeaderAndThreads()
    {
        // The longest moves a record holds, then a square, a colour change, a zigzag and the end.
        byte[] dst = Join(new[] { Header512(), Tap(121, -121, Jump), Tap(-121, 121), TapBody() });
        Stitch design = Decode(dst.Skip(512).ToArray());

        var blank = new Stitch();
        blank.Hp1HeaderUpdate(new byte[Hp1File.HeaderSize]);
        HP1HED header = blank.Hp1Header;
        header.bPatternName = "FLOWER";
        header.sRepeat = 3;
        header.sPriority = 1;
        header.sAngle = 45;
        header.sMirror = 1;
        header.sScaleX = 120;
        header.sScaleY = 80;
        header.sWidth = 3;
        header.sOffsetX = -15;
        header.sOffsetY = 25;
        header.sFrmoutX = 110;
        header.sFrmoutY = 140;
        header.bPieceX = 2;
        header.bPieceY = 1;
        header.sSpaceX = 150;
        header.sSpaceY = 60;
        var threads = new[]
        {
            new ThreadData { RegisterCode = 7, MakerCode = 2, Color = 0xFF102030, ThreadNumber = 700, FreeName = "Red", FactoryCode = "F-7" },
            new ThreadData { RegisterCode = 9, MakerCode = 65535, Color = 0xFF405060, ThreadNumber = 701, FreeName = "Blue" }
        };

        Stitch read = SaveAndRead(design, header, threads, out byte[] file);

        Assert.Equal(design.StitchCount, read.StitchCount);
        Assert.Equal(design.ColorChange, read.ColorChange);
        Assert.Equal(design.DesignWidth, read.DesignWidth);
        Assert.Equal(design.DesignHeight, read.DesignHeight);
        Assert.Equal(design.StitchDataList, read.StitchDataList);
        Assert.Equal("FLOWER", read.Hp1Header.bPatternName);
        Assert.Equal(3, read.Hp1Header.sRepeat);
        Assert.Equal(1, read.Hp1Header.sPriority);
        Assert.Equal(45, read.Hp1Header.sAngle);
        Assert.Equal(1, read.Hp1Header.sMirror);
        Assert.Equal(new short[] { 120, 80, 3, -15, 25, 110, 140, 150, 60 }, new[] { read.Hp1Header.sScaleX, read.Hp1Header.sScaleY, read.Hp1Header.sWidth,
            read.Hp1Header.sOffsetX, read.Hp1Header.sOffsetY, read.Hp1Header.sFrmoutX, read.Hp1Header.sFrmoutY, read.Hp1Header.sSpaceX, read.Hp1Header.sSpaceY });
        Assert.Equal(new byte[] { 2, 1 }, new[] { read.Hp1Header.bPieceX, read.Hp1Header.bPieceY });
        // The scale starts the header's settings at 80h; the pieces across sit at A2h.
        Assert.Equal(120, BitConverter.ToInt16(file, 0x80));
        Assert.Equal(2, file[0xA2]);
        Assert.Equal(2, read.Hp1Header.sColorVol);

        // One 64-byte record a thread at 1000h, then a zero register code ends the list.
        Assert.Equal(7, BitConverter.ToUInt16(file, 0x1000));
        Assert.Equal(2, BitConverter.ToUInt16(file, 0x1002));
        Assert.Equal(0xFF102030u, BitConverter.ToUInt32(file, 0x1004));
        Assert.Equal("Red", Encoding.ASCII.GetString(file, 0x1008, 3));
        Assert.Equal("F-7", Encoding.ASCII.GetString(file, 0x1028, 3));
        Assert.Equal(700, BitConverter.ToUInt16(file, 0x1038));
        Assert.Equal(9, BitConverter.ToUInt16(file, 0x1040));
        Assert.Equal(0, BitConverter.ToUInt16(file, 0x1080));
    }

    [Fact]
    public void LongMovesAreSplitAndAnEndIsAdded()
    {
        // A DSZ design has no end record, and Stitch splits its 250 stitch into a jump and a
        // stitch of 125, each beyond what a code-1 record holds: only the last part is a stitch.
        Stitch design = Decode(Join(new[] { Dsz(250, -250), Dsz(0, 0, 0x83), Dsz(-10, 0, 0x81) }));
        var blank = new Stitch();
        blank.Hp1HeaderUpdate(new byte[Hp1File.HeaderSize]);

        Stitch read = SaveAndRead(design, blank.Hp1Header, new ThreadData[0], out byte[] file);

        Assert.Equal(250, read.DesignWidth);
        Assert.Equal(250, read.DesignHeight);
        Assert.Equal(1, read.ColorChange);
        Assert.Equal(new[] { 16, 16, 16, 0, 64, 16, 15 }, read.StitchDataList.Select(s => s.Func));
    }

    [Fact]
    public void ReadTakesTheThreadColoursAndRefusesWhatIsNoWholeHp1()
    {
        byte[] file = Hp1(TapBody(), 2, 0xFF112233, 0xFF445566);

        Stitch sth = Hp1File.Read(file);

        Assert.Equal(2, sth.Hp1Header.sRepeat);
        Assert.Equal(8, sth.StitchCount);
        Assert.Equal(new uint[] { 0xFF112233, 0xFF445566, 0 }, sth.ColorList.Take(3));
        Assert.Null(Hp1File.Read(Join(new[] { Header512(), TapBody() })));
        Assert.Null(Hp1File.Read(file.Take(69631).ToArray()));
        Assert.Null(Hp1File.Read(Hp1(new byte[] { 1, 2, 4 }, 1)));
    }
}
