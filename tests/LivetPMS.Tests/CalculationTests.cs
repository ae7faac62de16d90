using System;
using System.Linq;
using Livet;
using LivetPMS.Models;
using Xunit;

/// <summary>
/// Expected times of a work instruction on a design read from an .HP1 file.
/// </summary>
public class CalculationTests
{
    /// <summary>
    /// Reads an .HP1 file as the program does: the header from its first 4096 bytes, the stitch
    /// data (code 1) from byte 69632. The design is 18 colour changes and the end: 7 s each, 126 s,
    /// so 2 minutes a repeat.
    /// </summary>
    private static Stitch ReadHp1(short repeat)
    {
        var file = new byte[69632 + 19 * 3];
        CONSTANTS.HP1_HEADER_MARKS.CopyTo(file, 0);
        BitConverter.GetBytes(repeat).CopyTo(file, 0xA4);
        for (int i = 0; i < 19; i++)
        {
            file[69632 + i * 3 + 2] = (byte)(i < 18 ? 0xC3 : 0xF3);
        }
        var sth = new Stitch();
        sth.Hp1HeaderUpdate(file.Take(4096).ToArray());
        Assert.Equal(0, sth.HoleConversion(file.Skip(69632).ToArray()));
        return sth;
    }

    private static readonly DispatcherCollection<FrameData> Frames = new DispatcherCollection<FrameData>(null);

    [Fact]
    public void PlannedTimeCountsTheRepeats()
    {
        var wi = new WorkInstruction { wiPlanCount = 2, DesignSetupTimeMin = 1, DesignReservedTimeMin = 5 };

        // 3 repeats of 2 plans: 2 min × 6, setup 1 × 6, reserved 5 once.
        Assert.Equal(23, Calculation.ExpectedTimeMinOut(ReadHp1(3), ref wi, Frames));
        Assert.Equal(23u, wi.wiPlanTime);
        Assert.Equal(6, wi.DesignWorkingTime);
        Assert.Equal(19 * 3, wi.DesignStitchRepCount);

        // A copy, as the instruction dialog edits one, keeps the slow and quick times.
        var copy = (WorkInstruction)wi.Clone();
        Assert.NotEqual(0u, wi.wiPlanTimeSlow);
        Assert.Equal(wi.wiPlanTimeSlow, copy.wiPlanTimeSlow);
        Assert.Equal(wi.wiPlanTimeQuick, copy.wiPlanTimeQuick);
        Assert.Equal(wi.DesignWorkingSlowTime, copy.DesignWorkingSlowTime);
        Assert.Equal(wi.DesignWorkingQuickTime, copy.DesignWorkingQuickTime);
    }

    [Fact]
    public void AMachineCountsItsCyclesAndAZeroSpeedEntryGivesMinusOne()
    {
        var mac = new EmbMachine { pmsHeadCount = 4 };
        mac.tblSpeed_T = Enumerable.Repeat((sbyte)100, 128).ToArray();
        mac.tblSpeed_C = Enumerable.Repeat((sbyte)80, 128).ToArray();
        var wi = new WorkInstruction { wiPlanCount = 10, DesignSetupTimeMin = 1, DesignReservedTimeMin = 5 };

        // 2 min × 3 repeats a cycle, 10 plans on 4 heads take 3 cycles, setup 1 × 10, reserved 5.
        Assert.Equal(33, Calculation.ExpectedTimeMinOutMachine(ReadHp1(3), ref wi, mac, Frames));

        mac.tblSpeed_C[127] = 0;
        wi.wiPlanTime = 0;
        Assert.Equal(-1, Calculation.ExpectedTimeMinOutMachine(ReadHp1(3), ref wi, mac, Frames));
        Assert.Equal(0u, wi.wiPlanTime);
        int time = 0, allTime = 0;
        Assert.Equal(-1, Calculation.ExpectedTimeMinOut(ReadHp1(3), ref time, ref allTime, ref wi, Frames, mac));
        Assert.Equal(0u, wi.wiPlanTime);
    }
}
