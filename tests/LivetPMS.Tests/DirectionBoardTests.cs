using System;
using System.IO;
using System.Linq;
using Livet;
using LivetPMS.Models;
using LivetPMS.ViewModels;
using Xunit;

/// <summary>
/// The scheduling board: rows per machine, the drop of a work instruction and the sequence plan.
/// </summary>
public class DirectionBoardTests
{
    private static readonly DispatcherCollection<FrameData> Frames = new DispatcherCollection<FrameData>(null);

    /// <summary>
    /// An .HP1 design of 18 colour changes and the end, one repeat: 7 s each, 126 s, so 2 minutes.
    /// </summary>
    private static string WriteHp1()
    {
        var file = new byte[69632 + 19 * 3];
        CONSTANTS.HP1_HEADER_MARKS.CopyTo(file, 0);
        BitConverter.GetBytes((short)1).CopyTo(file, 0xA4);
        for (int i = 0; i < 19; i++)
        {
            file[69632 + i * 3 + 2] = (byte)(i < 18 ? 0xC3 : 0xF3);
        }
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".HP1");
        File.WriteAllBytes(path, file);
        return path;
    }

    private static EmbMachine Machine(string name, long id)
    {
        var mac = new EmbMachine { pmsMachineName = name, ID = id, pmsHeadCount = 1 };
        mac.tblSpeed_T = Enumerable.Repeat((sbyte)100, 128).ToArray();
        mac.tblSpeed_C = Enumerable.Repeat((sbyte)80, 128).ToArray();
        return mac;
    }

    [Fact]
    public void ADroppedInstructionJoinsTheRowWithItsTimeOnThatMachine()
    {
        var machines = new[] { Machine("A", 1), Machine("B", 2) };
        var onA = new WorkInstruction { wiWorkInstructionCode = "Q", wiMachineName = "A", wiSequenceNumber = 1, wiPlanTime = 50 };
        var onB = new WorkInstruction { wiWorkInstructionCode = "P", wiMachineName = "B", wiSequenceNumber = 3, wiPlanTime = 1 };
        var wi = new WorkInstruction { wiWorkInstructionCode = "W", wiPlanCount = 2, DesignPath = WriteHp1() };
        var list = new[] { wi, onB, onA };
        var board = new DirectionBoard();
        board.Rebuild(machines, list, AdvancesEnum.Time);
        Assert.Equal(new[] { "B", "A" }, board.Rows.Select(x => x.MachineName));
        BindingDirection rowB = board.Rows[0], rowA = board.Rows[1];

        // 2 minutes × 2 pieces on a one-head machine is counted into each row's plan.
        board.CreateSequencePlan(wi, machines, Frames);
        Assert.Equal(new[] { 5, 54 }, new[] { rowB.MachineSequencePlan, rowA.MachineSequencePlan });

        Assert.True(board.Drop(rowB, wi, machines[1], Frames));
        Assert.Equal("B", wi.wiMachineName);
        Assert.Equal(new[] { onB, wi }, rowB.WorkInstructionMember);
        Assert.Equal(5, rowB.AllMemberTime);
        Assert.Equal(18, rowB.ThreadChangeCount);

        // By thread changes A comes first; B keeps the dropped instruction last.
        board.Rebuild(machines, list, AdvancesEnum.Thread);
        Assert.Equal(new[] { "A", "B" }, board.Rows.Select(x => x.MachineName));
        Assert.Equal(new[] { onB, wi }, board.Rows[1].WorkInstructionMember);

        // A confirmed instruction dropped on B is numbered after B's last, so a new board built
        // from the numbers keeps it there.
        Assert.True(board.Drop(board.Rows[1], onA, machines[1], Frames));
        Assert.Equal(4u, onA.wiSequenceNumber);
        var fresh = new DirectionBoard();
        fresh.Rebuild(machines, list, AdvancesEnum.Thread);
        Assert.Equal(new[] { onB, onA, wi }, fresh.Rows.Single(x => x.MachineName == "B").WorkInstructionMember);
        File.Delete(wi.DesignPath);
    }

    [Fact]
    public void AnInstructionAtAMachineIsRefused()
    {
        var machines = new[] { Machine("A", 1) };
        var running = new WorkInstruction { wiWorkInstructionCode = "R", wiStatus = 1 };
        var board = new DirectionBoard();
        board.Rebuild(machines, new[] { running }, AdvancesEnum.Time);

        Assert.False(board.Drop(board.Rows[0], running, machines[0], Frames));
        Assert.Empty(board.Rows[0].WorkInstructionMember);
        Assert.Equal("", running.wiMachineName);
    }
}
