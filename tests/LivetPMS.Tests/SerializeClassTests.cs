/*
 * Exercises SerializeClass on its real data folder: the eight list files, the maker-thread list
 * built from add-in files, and the certification file. The constructor copies the bytes of each
 * listed file that exists, and Dispose writes them back or deletes what a test added. Each test
 * reads back what it wrote by passing the same code, or the CodeSerialAndDeserial member for that
 * list, to Deserialize.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Livet;
using LivetPMS.Models;
using LivetPMS.Properties;
using Xunit;

/// <summary>
/// The list and licence files. SerializeClass keeps them in the program's data folder, which a
/// test cannot move, so each test puts back the files it found there.
/// </summary>
public class SerializeClassTests : IDisposable
{
    /// <summary>
    /// Joined with backslashes, as FilePath does, so every path here is Windows-style.
    /// </summary>
    private static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\HappyJapan\PMS\DataBase";

    /// <summary>
    /// Eight list files and the certification file; Dispose handles only these names.
    /// </summary>
    private static readonly string[] Files =
    {
        "ThreadList.xml", "FrameList.xml", "FabricList.xml", "WorkInstructionList.xml", "AllMakerThreadDataList.xml",
        "ReportList.xml", "SubMaterialList.xml", "ReportTickList.xml", "APP-MODEL.bin"
    };

    /// <summary>
    /// xUnit builds a new instance for each test, so this is checked before every test; Dispose
    /// removes the folder only when it was absent here.
    /// </summary>
    private readonly bool folderExisted = Directory.Exists(Folder);
    /// <summary>
    /// Keyed by full path; holds only files that existed when the test began.
    /// </summary>
    private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

    public SerializeClassTests()
    {
        // A file missing here has no entry in saved, so Dispose deletes whatever a test left under
        // that name.
        foreach (string path in Files.Select(FilePath).Where(File.Exists))
        {
            saved[path] = File.ReadAllBytes(path);
        }
    }

    public void Dispose()
    {
        foreach (string path in Files.Select(FilePath))
        {
            if (saved.ContainsKey(path)) File.WriteAllBytes(path, saved[path]);
            else File.Delete(path);
        }
        // A non-recursive delete, so this succeeds only when the folder holds nothing besides the
        // listed files.
        if (!folderExisted && Directory.Exists(Folder)) Directory.Delete(Folder);
    }

    private static string FilePath(string name) => Folder + @"\" + name;

    /// <summary>
    /// Deserialize returns this collection type, and every test casts its result to it.
    /// </summary>
    private static DispatcherCollection<T> ListOf<T>(T item)
    {
        return new DispatcherCollection<T>(DispatcherHelper.UIDispatcher) { item };
    }

    [Fact]
    public void TheEightListsAreWrittenAndReadBack()
    {
        SerializeClass.Serialize(1, ListOf(new ThreadData { RegisterCode = 7, Color = 0x00336699, FactoryCode = "T-1", DetailName = "Original" }));
        SerializeClass.Serialize(2, ListOf(new FrameData { FrameCode = "FR-1", FrameType = 2 }));
        SerializeClass.Serialize(3, ListOf(new Fabric { FactoryCode = "FB-1", MaterialNumber = 1792 }));
        SerializeClass.Serialize(4, ListOf(new WorkInstruction { wiWorkInstructionCode = "WI-1", wiPlanCount = 5 }));
        // Code 5 also holds ThreadData, in a list of its own; its colour already has a top byte of
        // 0x12.
        SerializeClass.Serialize(5, ListOf(new ThreadData { MakerCode = 3, ThreadNumber = 1801, Color = 0x12ABCDEF }));
        SerializeClass.Serialize(6, ListOf(new Report { MachineName = "MC-1", TotalTime = TimeSpan.FromMinutes(90) }));
        SerializeClass.Serialize(7, ListOf(new SubMaterial { FactoryCode = "SM-1", TypeNumber = 768 }));
        SerializeClass.Serialize(8, ListOf(new ReportMachineTick { MachineName = "MC-1", Status = 3 }));

        // Thread colours come back opaque, their other bits kept.
        var threads = (DispatcherCollection<ThreadData>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllMachineDatas);
        // 0x00336699 comes back as 0xFF336699 and 0x12ABCDEF as 0xFFABCDEF, so the top byte is
        // overwritten, not only filled in when zero.
        Assert.Equal(0xFF336699u, threads.Single().Color);
        Assert.Equal(7, threads[0].RegisterCode);
        Assert.Equal("T-1", threads[0].FactoryCode);
        Assert.Equal("Original", threads[0].DetailName);
        var makers = (DispatcherCollection<ThreadData>)SerializeClass.Deserialize(CodeSerialAndDeserial.MakerThreadDatas);
        Assert.Equal(0xFFABCDEFu, makers.Single().Color);
        Assert.Equal(1801, makers[0].ThreadNumber);

        Assert.Equal(2, ((DispatcherCollection<FrameData>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllFramDatas)).Single().FrameType);
        Assert.Equal(1792, ((DispatcherCollection<Fabric>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllFabricDatas)).Single().MaterialNumber);
        Assert.Equal(5, ((DispatcherCollection<WorkInstruction>)SerializeClass.Deserialize(CodeSerialAndDeserial.WorkInstructionDatas)).Single().wiPlanCount);
        Assert.Equal(TimeSpan.FromMinutes(90), ((DispatcherCollection<Report>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllReportDatas)).Single().TotalTime);
        Assert.Equal(768, ((DispatcherCollection<SubMaterial>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllSubMaterialDatas)).Single().TypeNumber);
        Assert.Equal(3, ((DispatcherCollection<ReportMachineTick>)SerializeClass.Deserialize(CodeSerialAndDeserial.ReportmachineTick)).Single().Status);
    }

    [Fact]
    public void ABrokenOrDeletedFileGivesAnEmptyList()
    {
        SerializeClass.SafeCreateDirectory(Folder);
        // Truncated XML: Deserialize must return an empty collection instead of throwing.
        File.WriteAllText(FilePath("FrameList.xml"), "<ArrayOfFrameData><FrameData");
        Assert.Empty((DispatcherCollection<FrameData>)SerializeClass.Deserialize(2));

        SerializeClass.Serialize(3, ListOf(new Fabric()));
        // The assertion below holds only if EnumSerializeValue.FabricData names the same list as
        // code 3.
        SerializeClass.DeleteXmlFile((int)EnumSerializeValue.FabricData);
        Assert.Empty((DispatcherCollection<Fabric>)SerializeClass.Deserialize(3));
    }

    [Fact]
    public void AListThatCannotBeWrittenLeavesTheSavedOne()
    {
        // This write succeeds and becomes the file the failed write must not touch.
        SerializeClass.Serialize(4, ListOf(new WorkInstruction { wiWorkInstructionCode = "WI-1" }));
        // A thumbnail that can no longer be read, as GDI+ fails on an image whose source is gone.
        var thumb = new System.Drawing.Bitmap(3, 2);
        thumb.Dispose();
        // Serialize must not throw here, and the check below shows the WI-1 file still on disk.
        SerializeClass.Serialize(4, ListOf(new WorkInstruction { wiWorkInstructionCode = "WI-2", Thumb = thumb }));
        Assert.Equal("WI-1", ((DispatcherCollection<WorkInstruction>)SerializeClass.Deserialize(4)).Single().wiWorkInstructionCode);
    }

    [Fact]
    public void TheMakerThreadListIsBuiltFromTheAddinFiles()
    {
        // TrimEnd keeps the path from getting a double backslash when BaseDirectory ends with one.
        string addin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ADDIN";
        Directory.CreateDirectory(Path.Combine(addin, "maker"));
        try
        {
            WriteThreads(Path.Combine(addin, "thl_a.xml"), new ThreadData { MakerCode = 1, ThreadNumber = 10, Color = 0x00102030 });
            WriteThreads(Path.Combine(addin, "maker", "thl_b.xml"), new ThreadData { MakerCode = 2, ThreadNumber = 20 });
            // Not named thl_*.xml, so MakerCode 3 must be left out, as the assertion below shows.
            WriteThreads(Path.Combine(addin, "other.xml"), new ThreadData { MakerCode = 3 });
            // A broken file, read after the others, as its folder lies deepest.
            Directory.CreateDirectory(Path.Combine(addin, "maker", "old"));
            File.WriteAllText(Path.Combine(addin, "maker", "old", "thl_c.xml"), "<ArrayOfThreadData><ThreadData");

            // The broken file must not make the import lose the two lists already read.
            var list = (DispatcherCollection<ThreadData>)SerializeClass.CreateMakerThreadDataBase();

            // Sorted first, as the order in which the files are read is not fixed.
            Assert.Equal(new ushort[] { 1, 2 }, list.Select(x => x.MakerCode).OrderBy(x => x));
            Assert.All(list, x => Assert.True(x.bPossession));
            // Imported colours get the same opaque top byte: 0x00102030 becomes 0xFF102030.
            Assert.Equal(0xFF102030u, list.Single(x => x.MakerCode == 1).Color);
        }
        finally
        {
            // In finally, so the ADDIN tree goes even when an assertion fails.
            Directory.Delete(addin, true);
        }
    }

    private static void WriteThreads(string path, ThreadData thread)
    {
        using (var stream = File.Create(path))
        {
            // The root is ObservableCollection<ThreadData>, the shape the add-in files are
            // expected to have.
            new XmlSerializer(typeof(ObservableCollection<ThreadData>)).Serialize(stream, new ObservableCollection<ThreadData> { thread });
        }
    }

    [Fact]
    public void TheLicenceFileIsRefused()
    {
        Settings s = Settings.Default;
        s.SettingCertification_Model = "A-B-C";
        s.SettingCertification_MachineNo = "12345";
        s.SettingCertification_AuthenticationKey = "K1-K2-K3";
        // With these three settings, this call must leave APP-MODEL.bin in the data folder.
        SerializeClass.DeserializeCertification();
        Assert.True(File.Exists(FilePath("APP-MODEL.bin")));

        // Set first so the test can see SerializeCertification clear the flag along with the three
        // strings.
        s.SettingCertification = true;
        Assert.False(SerializeClass.SerializeCertification());
        Assert.False(s.SettingCertification);
        Assert.Equal("", s.SettingCertification_Model);
        Assert.Equal("", s.SettingCertification_MachineNo);
        Assert.Equal("", s.SettingCertification_AuthenticationKey);
    }
}
