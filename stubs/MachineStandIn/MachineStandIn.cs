// Stand-in for an embroidery machine, a device that is not rebuilt here. It connects to LivetPMS
// as a machine does, with the program's own records and framing (MachineMessage): it sends its
// status record and speed tables, plays the work instructions it is sent (progress, elapsed time,
// completion; a thread break and an error on request), takes database lists and cancels. It sews
// nothing: a piece takes four steps of --step milliseconds.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using LivetPMS.Models;
using LivetPMS.ValueConverter;

namespace MachineStandIn
{
    public static class Program
    {
        private const string Usage = "MachineStandIn <address> <port> [--name NAME] [--heads N] [--step MS] [--break] [--error]\n"
            + "then, one a line on stdin: break, error, menu, unexcuted, excuted, quit";

        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[1], out int port))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            var options = new List<string>(args);
            string Option(string name, string otherwise)
            {
                int i = options.IndexOf(name);
                return i >= 0 && i + 1 < options.Count ? options[i + 1] : otherwise;
            }
            var machine = new Machine(Option("--name", "MC-01"), short.Parse(Option("--heads", "1")))
            {
                StepMilliseconds = int.Parse(Option("--step", "500"))
            };
            foreach (string request in new[] { "--break", "--error" })
            {
                if (options.Contains(request))
                {
                    machine.Request(request.Substring(2));
                }
            }
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    machine.Request(line.Trim());
                }
            }) { IsBackground = true }.Start();
            try
            {
                machine.Run(args[0], port);
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            return 0;
        }
    }

    /// <summary>
    /// One machine's side of the exchange. Run reads the program's messages; a running instruction
    /// plays on a thread of its own.
    /// </summary>
    public class Machine
    {
        private const int StepsAPiece = 4;
        private readonly object gate = new object();
        private readonly short heads;
        private EmbMachine.MachineBin status;
        private MachineMessageCode statusKind = MachineMessageCode.Recv_StatusExcuted;
        private TcpClient tcp;
        private Stream stream;
        private WorkInstruction.WorkInstructionBinHp1Add? taken;
        private string playing;
        private Thread player;
        private volatile bool busy, cancel, threadBreak, error;

        public Machine(string name, short heads = 1)
        {
            this.heads = heads;
            status = new EmbMachine.MachineBin
            {
                byMachineName = MachineMessage.Ascii(name, 16),
                sNeedleCount = 6,
                sHeadCount = heads,
                sSpeed = 800,
                sSpeedCap = 600,
                bNoUseA = new byte[8],
                sStatus = (short)MachineStatusEnum.MACHINE_STOP,
                byFrameName = "",
                bNoUseB = new byte[14],
                stMacThread = new EmbMachine.MachineThread[15],
                bNoUseC = new byte[8],
                bUserAccountName = MachineMessage.Ascii("operator", 32),
                bNoUseD = new byte[712]
            };
            for (int i = 0; i < status.stMacThread.Length; i++)
            {
                status.stMacThread[i] = new EmbMachine.MachineThread { MakerCode = 65535, ThreadNumber = (ushort)(i + 1), bNoUseC = new byte[8] };
            }
        }

        /// <summary>How long one of the four steps of a piece takes.</summary>
        public int StepMilliseconds { get; set; } = 500;

        /// <summary>The last body taken of each database message.</summary>
        public Dictionary<MachineMessageCode, byte[]> Database { get; } = new Dictionary<MachineMessageCode, byte[]>();

        /// <summary>
        /// Connects, says what the machine is, and answers until the connection ends.
        /// </summary>
        public void Run(string address, int port)
        {
            tcp = new TcpClient(address, port);
            stream = tcp.GetStream();
            try
            {
                var tables = new byte[256];
                Buffer.BlockCopy(CONSTANTS.TBL_SPDAVERAGE_T, 0, tables, 0, 128);
                Buffer.BlockCopy(CONSTANTS.TBL_SPDAVERAGE_C, 0, tables, 128, 128);
                Send(MachineMessageCode.Recv_SpeedData, tables);
                SendStatus();
                while (MachineMessage.Read(stream, out MachineMessageCode code, out byte[] body))
                {
                    Take(code, body);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }
            finally
            {
                cancel = true;
                player?.Join();
                tcp.Close();
            }
        }

        /// <summary>
        /// break / error: during the running (or next) instruction; menu / unexcuted / excuted: the
        /// screen or production-management state the status record tells; quit: disconnects.
        /// </summary>
        public void Request(string command)
        {
            switch (command)
            {
                case "break":
                    threadBreak = true;
                    break;
                case "error":
                    error = true;
                    break;
                case "menu":
                case "unexcuted":
                case "excuted":
                    statusKind = command == "menu" ? MachineMessageCode.Recv_StatusMenu
                        : command == "unexcuted" ? MachineMessageCode.Recv_StatusUnexcuted
                        : MachineMessageCode.Recv_StatusExcuted;
                    try
                    {
                        SendStatus();
                    }
                    catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is NullReferenceException)
                    {
                        // Not connected (yet): the next status record tells it.
                    }
                    break;
                case "quit":
                    tcp?.Close();
                    break;
            }
        }

        private void Take(MachineMessageCode code, byte[] body)
        {
            switch (code)
            {
                case MachineMessageCode.Send_WorkInstructionStart:
                    taken = MachineMessage.FromBytes<WorkInstruction.WorkInstructionBinHp1Add>(body);
                    break;
                case MachineMessageCode.Send_WorkInstruction:
                    if (taken == null || busy)
                    {
                        Send(MachineMessageCode.Send_WorkInstructionSendError, new byte[0]);
                        break;
                    }
                    var record = taken.Value;
                    int stitches = Math.Max(1, (body.Length - 69632) / 3);
                    taken = null;
                    playing = MachineMessage.Text(record.byWorkInstructionCode);
                    cancel = false;
                    busy = true;
                    Send(MachineMessageCode.Send_WorkInstruction, new byte[0]);
                    player = new Thread(() => Play(record, stitches)) { IsBackground = true };
                    player.Start();
                    break;
                case MachineMessageCode.Recv_CancelOrder:
                    var order = MachineMessage.FromBytes<WorkInstruction.WorkInstructionBinHp1Add>(body);
                    if (busy && MachineMessage.Text(order.byWorkInstructionCode) == playing)
                    {
                        cancel = true;
                        player.Join();
                    }
                    break;
                case MachineMessageCode.Send_ThreadData:
                case MachineMessageCode.Send_FrameData:
                case MachineMessageCode.Send_FabricData:
                case MachineMessageCode.Send_SubMaterialData:
                    Database[code] = body;
                    Send(code, new byte[0]);
                    break;
            }
        }

        /// <summary>
        /// Sews the plan count in cycles of as many pieces as the machine has heads, telling the
        /// progress after each step, then the completion, or the cancel when asked.
        /// </summary>
        private void Play(WorkInstruction.WorkInstructionBinHp1Add record, int stitches)
        {
            try
            {
                var sewing = new Stopwatch();
                ushort achieved = 0;
                SetStatus(MachineStatusEnum.MACHINE_DRIVE);
                while (achieved < record.sPlanCount)
                {
                    for (int step = 1; step <= StepsAPiece; step++)
                    {
                        sewing.Start();
                        Thread.Sleep(StepMilliseconds);
                        sewing.Stop();
                        if (cancel)
                        {
                            record.sAchievementCount = achieved;
                            Finish(MachineMessageCode.Recv_CancelOrder, record);
                            return;
                        }
                        if (threadBreak)
                        {
                            threadBreak = false;
                            SetStatus(MachineStatusEnum.MACHINE_THREAD_BREAK);
                            Thread.Sleep(StepMilliseconds);
                            SetStatus(MachineStatusEnum.MACHINE_DRIVE);
                        }
                        if (error)
                        {
                            error = false;
                            Send(MachineMessageCode.Recv_ErrorMessage, BitConverter.GetBytes((ushort)1));
                            SetStatus(MachineStatusEnum.MACHINE_ERROR);
                            Thread.Sleep(StepMilliseconds);
                            Send(MachineMessageCode.Recv_ErrorMessageRelease, new byte[0]);
                            SetStatus(MachineStatusEnum.MACHINE_DRIVE);
                        }
                        if (step == StepsAPiece)
                        {
                            achieved = (ushort)Math.Min(record.sPlanCount, achieved + heads);
                        }
                        Send(MachineMessageCode.Recv_WiElapsed, MachineMessage.ToBytes(new WiElapsedBin
                        {
                            byWorkInstructionCode = record.byWorkInstructionCode,
                            sAchievementCount = achieved,
                            dwStitch = (uint)(step == StepsAPiece ? 0 : stitches * step / StepsAPiece),
                            dwElapsedSecond = (uint)sewing.Elapsed.TotalSeconds
                        }));
                        if (step == StepsAPiece && achieved < record.sPlanCount)
                        {
                            // Between pieces the machine stops while the frame is changed; that is
                            // when the program may cancel the instruction.
                            SetStatus(MachineStatusEnum.MACHINE_STOP);
                            Thread.Sleep(StepMilliseconds);
                            SetStatus(MachineStatusEnum.MACHINE_DRIVE);
                        }
                    }
                }
                record.sAchievementCount = achieved;
                record.sStatus = 2;
                Finish(MachineMessageCode.Recv_WiComplete, record);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Stops and is free for the next instruction before it tells the end, since the program
        /// answers the end with that instruction.
        /// </summary>
        private void Finish(MachineMessageCode code, WorkInstruction.WorkInstructionBinHp1Add record)
        {
            SetStatus(MachineStatusEnum.MACHINE_STOP);
            busy = false;
            Send(code, MachineMessage.ToBytes(record));
        }

        private void SetStatus(MachineStatusEnum value)
        {
            lock (gate)
            {
                status.sStatus = (short)value;
                SendStatus();
            }
        }

        private void SendStatus()
        {
            lock (gate)
            {
                Send(statusKind, MachineMessage.ToBytes(status));
            }
        }

        private void Send(MachineMessageCode code, byte[] body)
        {
            lock (gate)
            {
                MachineMessage.Write(stream, code, body);
            }
        }
    }
}
