/*
 * Runs a ClientTcpIp over a loopback socket against a Machine peer on its own background thread,
 * and checks what the client writes into the shared machine, instruction, report, tick, account
 * and log lists. Each test connects once, through ConnectMachine or Connect directly, which sets
 * client and peer. Dispose then calls ForceBlocking on the client, joins both threads and deletes
 * the design file. The client's Post and Log callbacks and the polling in Until all take the same
 * gate lock, so the test thread reads the lists only between client updates. Tests create their
 * instructions with Confirmed before connecting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.ValueConverter;
using MachineStandIn;
using StitchExtension;
using Xunit;

/// <summary>
/// ClientTcpIp against the machine stand-in, over loopback.
/// </summary>
public class NetworkTests : IDisposable
{
    /// <summary>
    /// Bounds every wait: the accept in Connect, each Until loop and both joins in Dispose.
    /// </summary>
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

    /// <summary>An .HP1 file of ten stitches: its 69632-byte header block and the records.</summary>
    private readonly string design = Path.GetTempFileName();

    /// <summary>
    /// The one lock shared by the client's Post and Log callbacks and by every read the test makes
    /// of the lists.
    /// </summary>
    private readonly object gate = new object();
    private readonly List<EmbMachine> machines = new List<EmbMachine>();
    private readonly List<WorkInstruction> instructions = new List<WorkInstruction>();
    private readonly List<Report> reports = new List<Report>();
    private readonly List<ReportMachineTick> ticks = new List<ReportMachineTick>();
    private readonly List<EmbMachineUserAccount> accounts = new List<EmbMachineUserAccount>();
    private readonly List<string> log = new List<string>();
    /// <summary>
    /// Set by Connect. If a test never connects, it stays null, and Dispose skips it through ?. and
    /// ?? true.
    /// </summary>
    private ClientTcpIp client;
    private Thread peer;

    public NetworkTests()
    {
        // The 30 bytes after the 69632-byte block are ten three-byte records. That is why
        // Confirmed sets DesignStitchRepCount to 10, and why 3 pieces give a progress maximum of
        // 30.
        File.WriteAllBytes(design, new byte[69632 + 30]);
    }

    public void Dispose()
    {
        // Called before the joins. Each join must then finish within Timeout or the test fails.
        client?.ForceBlocking();
        Assert.True(client?.myThread.Join(Timeout) ?? true);
        Assert.True(peer?.Join(Timeout) ?? true);
        File.Delete(design);
    }

    /// <summary>
    /// Starts the peer against a loopback listener on a free port and joins a ClientTcpIp to the
    /// connection. The lists are changed under gate, as the Server has them changed on the UI
    /// thread.
    /// </summary>
    private void Connect(Action<int> run)
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint once the
        // listener has started.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // A background thread, so a peer that never returns does not keep the test process alive.
        peer = new Thread(() => run(port)) { IsBackground = true };
        peer.Start();
        var accept = listener.AcceptTcpClientAsync();
        Assert.True(accept.Wait(Timeout));
        // Only the one connection is wanted. Stopping the listener does not close the socket
        // already accepted.
        listener.Stop();
        // The 7 passed here is the ID the first test expects on the listed machine.
        client = new ClientTcpIp(7, accept.Result)
        {
            Machines = machines,
            WorkInstructions = instructions,
            Threads = new ThreadData[0],
            Reports = reports,
            Ticks = ticks,
            UserAccounts = accounts,
            Post = action =>
            {
                // The client's list changes run under gate on the client's own thread, in place of
                // the UI dispatch the Server uses.
                lock (gate)
                {
                    action();
                }
            },
            Log = (text, error) =>
            {
                lock (gate)
                {
                    log.Add(text);
                }
            }
        };
        // Started only after every list and callback above is set.
        client.myThread.Start();
    }

    private Machine ConnectMachine(int stepMilliseconds = 10)
    {
        // The name and head count here are what the tests assert, and what Confirmed uses as the
        // default machine name.
        var machine = new Machine("MC-01", 2) { StepMilliseconds = stepMilliseconds };
        Connect(port => machine.Run(IPAddress.Loopback.ToString(), port));
        return machine;
    }

    private void Until(Func<bool> condition)
    {
        // The condition is checked under gate. The sleep happens outside the lock, so the client
        // can take it between polls.
        DateTime deadline = DateTime.UtcNow + Timeout;
        while (true)
        {
            lock (gate)
            {
                if (condition())
                {
                    return;
                }
            }
            Assert.True(DateTime.UtcNow < deadline, "timed out");
            Thread.Sleep(10);
        }
    }

    private WorkInstruction Confirmed(string code, uint sequence, string machineName = "MC-01", ushort plan = 3)
    {
        // The tests treat status 8 as confirmed. They expect it to become 1 while running, then 2
        // when done or 0 when released.
        var wi = new WorkInstruction
        {
            wiMachineName = machineName, wiWorkInstructionCode = code, wiEmbCode = "ROSE", wiPlanCount = plan,
            wiSequenceNumber = sequence, wiStatus = 8, DesignPath = design, DesignStitchRepCount = 10
        };
        instructions.Add(wi);
        return wi;
    }

    [Fact]
    public void AMachineIsListedFromItsStatusRecordWhileItIsConnected()
    {
        var device = ConnectMachine();
        // A non-zero first speed entry shows the speed tables have arrived, not just the status
        // record.
        Until(() => machines.Count == 1 && machines[0].tblSpeed_T[0] != 0);

        EmbMachine machine = machines[0];
        Assert.Equal("MC-01", machine.pmsMachineName);
        Assert.Equal(7, machine.ID);
        Assert.Equal(2, machine.pmsHeadCount);
        Assert.Equal(6, machine.ColorThreadList.Count);
        Assert.Equal(CONSTANTS.TBL_SPDAVERAGE_C.Take(128), machine.tblSpeed_C);
        Assert.Equal("operator", accounts.Single().UserAccountName);

        // Once the peer quits, the machine must leave the list and the receiver-end message must
        // be logged.
        device.Request("quit");
        Until(() => machines.Count == 0);
        Assert.Contains(string.Format(Resources.Log_ReceiverEnd, "MC-01"), log);
    }

    [Fact]
    public void ConfirmedInstructionsRunToCompletionInSequenceWithTheirReports()
    {
        // The second instruction is added before the first, so the order of the reports shows
        // sequence numbers decide, not list order.
        WorkInstruction second = Confirmed("WI-2", 2);
        WorkInstruction first = Confirmed("WI-1", 1);
        WorkInstruction otherMachine = Confirmed("WI-3", 1, "MC-02");
        WorkInstruction notConfirmed = Confirmed("WI-4", 0);
        notConfirmed.wiStatus = 0;
        var device = ConnectMachine();
        // One thread break and one error are requested before the jobs. The first report must then
        // count each exactly once.
        device.Request("break");
        device.Request("error");
        Until(() => second.wiStatus == 2);

        Assert.Equal(new[] { "WI-1", "WI-2" }, reports.Select(x => x.WorkInstructionCode));
        Report report = reports[0];
        Assert.True(report.IsSuccessful);
        Assert.Equal("MC-01", report.MachineName);
        Assert.Equal(3, report.CompletionCount);
        Assert.Equal(1, report.ThreadBreakCount);
        Assert.True(report.ThreadBreakTime > TimeSpan.Zero);
        Assert.Equal(1, report.ErrorCount);
        Assert.Equal(1, report.ReportErrorCountList.Single().ErrorNo);
        Assert.True(report.ErrorTime > TimeSpan.Zero);
        Assert.Equal(report.Time_FinishJob - report.Time_StartingJob, report.TotalTime);
        Assert.Equal(3, first.wiAchievementCount);
        // 10 records × 3 pieces gives 30.
        Assert.Equal(30, first.ProgressBar_Maximum);
        Assert.Equal(30, first.ProgressBar_Value);
        // An instruction for another machine, or one not at status 8, stays as it was.
        Assert.Equal(8, otherMachine.wiStatus);
        Assert.Equal(0, notConfirmed.wiStatus);
        Assert.Contains(ticks, x => x.MachineName == "MC-01" && x.Status == (int)MachineStatusEnum.MACHINE_THREAD_BREAK);
        Until(() => machines[0].iMachineStatus == (int)MachineStatusEnum.MACHINE_STOP);
    }

    [Fact]
    public void AnInstructionWhoseDesignCannotBeReadIsPassedOver()
    {
        WorkInstruction missing = Confirmed("WI-1", 1);
        // A path that does not exist makes this instruction unreadable. It must stay at 8 with an
        // error logged while WI-2 still runs.
        missing.DesignPath = design + ".missing";
        WorkInstruction next = Confirmed("WI-2", 2);
        ConnectMachine();
        Until(() => next.wiStatus == 2);

        Assert.Equal(8, missing.wiStatus);
        Assert.Contains(string.Format(Resources.Log_Receiver_Send_WorkInstructionSendError, "MC-01"), log);
        Assert.Equal("WI-2", reports.Single().WorkInstructionCode);
    }

    [Fact]
    public void ACancelReleasesTheRunningInstruction()
    {
        // A plan of 1000 keeps the job running long enough to cancel it part-way.
        WorkInstruction wi = Confirmed("WI-1", 1, plan: 1000);
        ConnectMachine();
        Until(() => wi.wiStatus == 1);
        // Called under gate, because the call changes lists the client's thread also touches.
        lock (gate)
        {
            client.SendCancelDesign(wi);
        }
        Until(() => wi.wiStatus == 0);

        // Release clears the machine name, the sequence number and the progress, and leaves an
        // unsuccessful report.
        Assert.Equal("", wi.wiMachineName);
        Assert.Equal(0u, wi.wiSequenceNumber);
        Assert.Equal(0, wi.ProgressBar_Value);
        Report report = reports.Single();
        Assert.False(report.IsSuccessful);
        Assert.True(report.CompletionCount < 1000);
        Assert.Contains(string.Format(Resources.Log_Receiver_Recv_CancelOrder, "MC-01"), log);
    }

    [Fact]
    public void AMachineThatDropsMidJobReleasesItsInstruction()
    {
        WorkInstruction wi = Confirmed("WI-1", 1, plan: 1000);
        var device = ConnectMachine();
        // The peer is dropped after at least 2 pieces. The report's count must match the
        // achievement count at that moment.
        Until(() => wi.wiAchievementCount >= 2);
        device.Request("quit");
        Until(() => machines.Count == 0);

        Assert.Equal(0, wi.wiStatus);
        Assert.Equal("", wi.wiMachineName);
        Report report = reports.Single();
        Assert.False(report.IsSuccessful);
        Assert.Equal(wi.wiAchievementCount, report.CompletionCount);
        Assert.InRange(report.CompletionCount, 2, 999);
    }

    [Fact]
    public void TheDatabaseIsSentListByList()
    {
        var device = ConnectMachine();
        Until(() => machines.Count == 1);
        var threads = new[]
        {
            new ThreadData { RegisterCode = 1, Color = 0xFF102030, MakerCode = 65535, ThreadNumber = 11, FreeName = "Lime", FactoryCode = "L-1" },
            new ThreadData { RegisterCode = 2, Color = 0xFF405060, MakerCode = 3, ThreadNumber = 12, FreeName = "Teal", FactoryCode = "T-2" }
        };
        lock (gate)
        {
            client.SendDataBase(threads, new[] { new FrameData { FrameCode = "FR-1" } }, new[] { new Fabric { FactoryCode = "FB-1" } }, new[] { new SubMaterial { FactoryCode = "SM-1" } });
        }
        Until(() => machines[0].FunctionSendDataBaseStatus == Resources.SendDB_SendingDialog_StatusAllCompletion);

        Assert.Equal(100, machines[0].FunctionSendDataBase);
        // The peer keeps each database list it received, keyed by message code. Two 64-byte thread
        // records make 128 bytes, and the second one starts at offset 64.
        byte[] sent = device.Database[MachineMessageCode.Send_ThreadData];
        Assert.Equal(128, sent.Length);
        var teal = MachineMessage.FromBytes<ThreadBin>(sent, 64);
        Assert.Equal(2, teal.sRegisterCode);
        Assert.Equal(0xFF405060u, teal.dwColor);
        Assert.Equal(12, teal.sThreadNum);
        Assert.Equal("Teal", MachineMessage.Text(teal.byName));
        Assert.Equal("T-2", MachineMessage.Text(teal.byFactoryCode));
        // One frame and one fabric record of 128 bytes each, and one sub-material record of 64
        // bytes.
        Assert.Equal(128, device.Database[MachineMessageCode.Send_FrameData].Length);
        Assert.Equal(128, device.Database[MachineMessageCode.Send_FabricData].Length);
        Assert.Equal(64, device.Database[MachineMessageCode.Send_SubMaterialData].Length);
        Assert.Contains(string.Format(Resources.Log_Receiver_Send_DataBase, "MC-01"), log);
    }

    [Fact]
    public void TheDatabaseIsNotSentToAMachineOnItsMenuScreen()
    {
        var device = ConnectMachine();
        Until(() => machines.Count == 1);
        device.Request("menu");
        Until(() => log.Contains(string.Format(Resources.Log_Receiver_Recv_StatusMenu, "MC-01")));
        lock (gate)
        {
            client.SendDataBase(new ThreadData[0], new FrameData[0], new Fabric[0], new SubMaterial[0]);
            // On the menu screen the refusal shows in the status at once, inside SendDataBase. The
            // later sleep shows nothing reached the peer.
            Assert.Equal(Resources.SendDB_SendingDialog_StatusMenu, machines[0].FunctionSendDataBaseStatus);
        }
        Thread.Sleep(300);
        Assert.Empty(device.Database);
    }

    [Fact]
    public void APeerWithoutTheMessageMarkIsRefused()
    {
        Connect(port =>
        {
            using (var tcp = new TcpClient(IPAddress.Loopback.ToString(), port))
            {
                // Sixteen zero bytes carry no message mark. ReadByte holds the peer's socket open
                // until the client answers or closes.
                tcp.GetStream().Write(new byte[16], 0, 16);
                tcp.GetStream().ReadByte();
            }
        });
        Assert.True(client.myThread.Join(Timeout));
        // The placeholder is removed from the format so that the remaining text can be matched as
        // the start of the logged line.
        Assert.Contains(log, x => x.StartsWith(Resources.Log_Receiver_AcceptErr_Encryption.Replace("{0}", "")));
        Assert.Empty(machines);
    }
}
