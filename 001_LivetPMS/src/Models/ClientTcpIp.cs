/*
 * Runs the exchange with one connected machine on its own thread and turns the machine's messages
 * into changes of the shared machine, instruction, report and tick lists. Run loops on myThread:
 * it runs the queued jobs, posts PickNext about once a second, waits up to 100 ms for a message,
 * and gives each one to Handle. Handle decodes the body on the thread and posts one of the On*
 * methods, so the lists are changed only through Post. PickNext chooses an instruction and queues
 * SendWorkInstruction, whose answer posts OnStarted; elapsed, error and end messages then update
 * the instruction and its Report until End closes it. When the loop ends, the cleanup closes the
 * last status span, ends any running instruction as cancelled and removes the machine.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using LivetPMS.Properties;
using LivetPMS.ValueConverter;
using StitchExtension;

namespace LivetPMS.Models
{
    /// <summary>
    /// One connected machine: its exchange runs on myThread. The thread only reads and writes the
    /// connection; every change to the lists, the machine and the instructions is handed to Post,
    /// which the Server points at the UI dispatcher without waiting, so a thread joined from the UI
    /// never waits on it. Nothing here uses a WPF type.
    /// </summary>
    public class ClientTcpIp
    {
        /// <summary>How long the machine has to answer an instruction or a database list.</summary>
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(10);

        private readonly TcpClient tcp;
        private readonly NetworkStream stream;
        private readonly string address;
        /// <summary>
        /// Work that writes to the connection. SendCancelDesign, SendDataBase and PickNext queue it
        /// from where the lists live, and Run runs it in order between reads, so only myThread
        /// touches the stream.
        /// </summary>
        private readonly ConcurrentQueue<Action> jobs = new ConcurrentQueue<Action>();
        /// <summary>
        /// Set from another thread by ForceBlocking and read by Run, WaitFor and PickNext. It also
        /// decides whether a failure is logged as an error or treated as the forced end.
        /// </summary>
        private volatile bool stop;
        /// <summary>
        /// The name put into every log text. It starts as the remote endpoint and becomes the
        /// machine name from each status message; it is written on myThread.
        /// </summary>
        private volatile string who;

        // Touched only where the lists live: inside Post, and by the public methods' callers.
        private EmbMachine machine;
        /// <summary>
        /// The code of the last status message. PickNext sends work only after an executed or
        /// operation status, and SendDataBase refuses after an unexecuted or menu status.
        /// </summary>
        private MachineMessageCode statusKind;
        /// <summary>
        /// Start of the status span that AddTick closes next.
        /// </summary>
        private DateTime statusSince;
        /// <summary>
        /// Kept so that speed tables arriving before the first status reach the EmbMachine once
        /// OnStatus creates it.
        /// </summary>
        private sbyte[] speedT, speedC;
        /// <summary>
        /// The instruction offered to or running on the machine. It is set before sending, so
        /// PickNext never offers a second one meanwhile.
        /// </summary>
        private WorkInstruction current;
        /// <summary>
        /// The code of current as text; elapsed and end messages with another code are ignored.
        /// </summary>
        private string currentCode;
        /// <summary>
        /// Non-null only from OnStarted to End; the elapsed, end and error handlers do nothing
        /// without it.
        /// </summary>
        private Report report;
        /// <summary>
        /// When the first error that has not been released began; null when no error is open.
        /// </summary>
        private DateTime? errorSince;
        /// <summary>
        /// Instructions whose sending failed; PickNext skips them for the life of this connection.
        /// </summary>
        private readonly HashSet<WorkInstruction> refused = new HashSet<WorkInstruction>();

        public ClientTcpIp(long id, TcpClient tcp)
        {
            ID = id;
            this.tcp = tcp;
            stream = tcp.GetStream();
            address = tcp.Client.RemoteEndPoint.ToString();
            who = address;
            // The thread is created here but not started; as a background thread it does not keep
            // the process alive.
            myThread = new Thread(Run) { IsBackground = true, Name = "Machine " + address };
        }

        /// <summary>The machine's EmbMachine.ID, and so its board row's IdentificationNumber.</summary>
        public long ID { get; }

        /// <summary>Runs the exchange; started by the Server.</summary>
        public Thread myThread { get; }

        /// <summary>
        /// These lists are touched only inside Post callbacks and are read by OnStatus and
        /// PickNext, so they must be set before the first message arrives.
        /// </summary>
        public IList<EmbMachine> Machines { get; set; }
        public IList<WorkInstruction> WorkInstructions { get; set; }
        public IEnumerable<ThreadData> Threads { get; set; }
        public IList<Report> Reports { get; set; }
        public IList<ReportMachineTick> Ticks { get; set; }
        public IList<EmbMachineUserAccount> UserAccounts { get; set; }

        /// <summary>The client list this one leaves when its machine disconnects.</summary>
        public IList<ClientTcpIp> Clients { get; set; }

        /// <summary>Runs a change where the lists live; it must not wait for it.</summary>
        public Action<Action> Post { get; set; } = action => action();

        /// <summary>Takes each Log_* text, formatted, and whether it tells of an error.</summary>
        public Action<string, bool> Log { get; set; }

        /// <summary>Called through Post after a machine, its status or an instruction changed.</summary>
        public Action Changed { get; set; }

        /// <summary>
        /// Ends the exchange: the connection is closed and myThread returns soon after.
        /// </summary>
        public void ForceBlocking()
        {
            // stop is set before the close, so the exception the closed socket raises in Run is
            // taken as the forced end and not logged as a failure.
            stop = true;
            tcp.Close();
        }

        /// <summary>
        /// Asks the machine to cancel the instruction; it answers with a cancel order, which
        /// releases the instruction.
        /// </summary>
        public void SendCancelDesign(WorkInstruction wi)
        {
            // The record is converted now, where wi lives; the job only writes it. No answer is
            // awaited: the machine's cancel order arrives later through Handle and OnEnd.
            byte[] record = MachineMessage.ToBytes(wi.ToBinaryHp1Add());
            jobs.Enqueue(() => Send(MachineMessageCode.Recv_CancelOrder, record));
        }

        /// <summary>
        /// Sends the four database lists to the machine, reporting progress in its EmbMachine's
        /// FunctionSendDataBase (percent) and FunctionSendDataBaseStatus. Call it where the lists
        /// live; the sending itself runs on myThread.
        /// </summary>
        public void SendDataBase(IEnumerable<ThreadData> threads, IEnumerable<FrameData> frames, IEnumerable<Fabric> fabrics, IEnumerable<SubMaterial> subMaterials)
        {
            EmbMachine mac = machine;
            // Before the first status message there is no machine to send to.
            if (mac == null)
            {
                return;
            }
            // A refusal is only shown in the status text, and nothing is queued.
            string refusal = statusKind == MachineMessageCode.Recv_StatusUnexcuted ? Resources.SendDB_SendingDialog_PmsStatusNotExecuted
                : statusKind == MachineMessageCode.Recv_StatusMenu ? Resources.SendDB_SendingDialog_StatusMenu
                : mac.iMachineStatus == (int)MachineStatusEnum.MACHINE_DRIVE ? Resources.SendDB_SendingDialog_StatusDrive
                : null;
            if (refusal != null)
            {
                mac.FunctionSendDataBaseStatus = refusal;
                return;
            }
            mac.FunctionSendDataBase = 0;
            mac.FunctionSendDataBaseStatus = Resources.SendDB_SendingDialog_StatusSending;
            // Each list is serialized here, on the caller's side, so the job on myThread never
            // enumerates the caller's collections.
            var parts = new (MachineMessageCode Code, byte[] Body, string Sending, string Sent, string Log)[]
            {
                (MachineMessageCode.Send_ThreadData, MachineMessage.RecordsToBytes(threads.Select(ToThreadBin)),
                    Resources.SendDB_SendingDialog_StatusThreadSending, Resources.SendDB_SendingDialog_StatusThreadCompletion, Resources.Log_Receiver_Send_ThreadData),
                (MachineMessageCode.Send_FrameData, MachineMessage.RecordsToBytes(frames.Select(x => x.ToBinary())),
                    Resources.SendDB_SendingDialog_StatusFrameSending, Resources.SendDB_SendingDialog_StatusFrameCompletion, Resources.Log_Receiver_Send_FrameData),
                (MachineMessageCode.Send_FabricData, MachineMessage.RecordsToBytes(fabrics.Select(x => x.ToBinary())),
                    Resources.SendDB_SendingDialog_StatusFabricSending, Resources.SendDB_SendingDialog_StatusFabricCompletion, Resources.Log_Receiver_Send_FabricData),
                (MachineMessageCode.Send_SubMaterialData, MachineMessage.RecordsToBytes(subMaterials.Select(x => x.ToBinary())),
                    Resources.SendDB_SendingDialog_StatusSubMaterialSending, Resources.SendDB_SendingDialog_StatusSubMaterialCompletion, Resources.Log_Receiver_Send_SubMaterialData),
            };
            jobs.Enqueue(() =>
            {
                for (int i = 0; i < parts.Length; i++)
                {
                    var part = parts[i];
                    // The progress after part i: with four parts, this gives 25, 50, 75 and 100.
                    byte percent = (byte)((i + 1) * 100 / parts.Length);
                    Post(() => mac.FunctionSendDataBaseStatus = part.Sending);
                    Send(part.Code, part.Body);
                    // The machine acknowledges a part with the same code. A timeout stops the
                    // remaining parts and leaves the progress at the last part that was
                    // acknowledged.
                    if (WaitFor(part.Code) == null)
                    {
                        WriteLog(Resources.Log_Receiver_Send_Error_Timeout, true);
                        Post(() => mac.FunctionSendDataBaseStatus = Resources.SendDB_SendingDialog_StatusError);
                        return;
                    }
                    WriteLog(part.Log);
                    Post(() =>
                    {
                        mac.FunctionSendDataBase = percent;
                        mac.FunctionSendDataBaseStatus = part.Sent;
                    });
                }
                WriteLog(Resources.Log_Receiver_Send_DataBase);
                Post(() => mac.FunctionSendDataBaseStatus = Resources.SendDB_SendingDialog_StatusAllCompletion);
            });
        }

        /// <summary>
        /// Builds the fixed-width thread record. The free name goes through MachineMessage.Ascii at
        /// width 32 and the factory code at width 16, and six reserved bytes are zero.
        /// </summary>
        private static object ToThreadBin(ThreadData thread)
        {
            return new ThreadBin
            {
                sRegisterCode = thread.RegisterCode,
                byMakerCode = BitConverter.GetBytes(thread.MakerCode),
                dwColor = thread.Color,
                byName = MachineMessage.Ascii(thread.FreeName, 32),
                byFactoryCode = MachineMessage.Ascii(thread.FactoryCode, 16),
                sThreadNum = thread.ThreadNumber,
                NoUse = new byte[6]
            };
        }

        private void Run()
        {
            WriteLog(Resources.Log_ReceiverStart);
            DateTime nextLook = DateTime.UtcNow;
            try
            {
                while (!stop)
                {
                    // Queued jobs run before the next read. A job that waits through WaitFor still
                    // handles the other messages that arrive while it waits.
                    while (!stop && jobs.TryDequeue(out Action job))
                    {
                        job();
                    }
                    // Instructions confirmed on the board later are picked up by this look.
                    if (DateTime.UtcNow >= nextLook)
                    {
                        // PickNext is posted at most once a second, so instructions confirmed
                        // later are found without any message from the machine.
                        Post(PickNext);
                        nextLook = DateTime.UtcNow.AddSeconds(1);
                    }
                    // A wait of 100000 microseconds, 100 ms. The loop comes back at least that
                    // often to run new jobs and to check stop.
                    if (!tcp.Client.Poll(100000, SelectMode.SelectRead))
                    {
                        continue;
                    }
                    // A failed read means the stream ended, that is, the machine closed the
                    // connection.
                    if (!MachineMessage.Read(stream, out MachineMessageCode code, out byte[] body))
                    {
                        break;
                    }
                    Handle(code, body);
                }
                if (!stop)
                {
                    WriteLog(Resources.Log_ReceiverEnd);
                }
            }
            catch (InvalidDataException) when (!stop)
            {
                // A malformed message, such as speed data under 256 bytes, is logged as an error
                // and ends the exchange. After ForceBlocking it falls to the general catch and is
                // not logged.
                WriteLog(Resources.Log_Receiver_AcceptErr_Encryption, true);
            }
            catch (Exception)
            {
                // A closed or broken connection; after ForceBlocking, the closed socket.
                if (!stop)
                {
                    WriteLog(Resources.Log_ReceiverEnd);
                }
            }
            // Captured once, so the posted cleanup uses the value stop had when the loop ended.
            bool forced = stop;
            if (forced)
            {
                WriteLog(Resources.Log_ReceiverForcedTermination);
            }
            // Also closes the connection when the loop ended on a read failure rather than through
            // ForceBlocking.
            tcp.Close();
            Post(() =>
            {
                if (machine != null)
                {
                    // Closes the last status span so the timeline reaches the disconnect.
                    AddTick(DateTime.Now);
                    // An instruction still running is ended as cancelled, with the pieces done.
                    if (report != null)
                    {
                        // Uses the piece count from the last elapsed message, because no end
                        // message came.
                        End(current.wiAchievementCount, false);
                    }
                    Machines.Remove(machine);
                }
                // After ForceBlocking the UI clears the client list itself.
                if (!forced)
                {
                    Clients?.Remove(this);
                }
                Changed?.Invoke();
            });
        }

        /// <summary>
        /// Waits for one of the answers, handling whatever else the machine sends meanwhile.
        /// Returns null on timeout.
        /// </summary>
        private MachineMessageCode? WaitFor(params MachineMessageCode[] answers)
        {
            // Messages that are not among the answers are handled as usual while waiting, so
            // status and elapsed updates keep flowing. The deadline is ten seconds from the call.
            DateTime deadline = DateTime.UtcNow + AnswerTimeout;
            while (!stop && DateTime.UtcNow < deadline)
            {
                if (!tcp.Client.Poll(100000, SelectMode.SelectRead))
                {
                    continue;
                }
                if (!MachineMessage.Read(stream, out MachineMessageCode code, out byte[] body))
                {
                    // Goes to Run's general catch, which ends the exchange like a closed
                    // connection.
                    throw new EndOfStreamException();
                }
                if (answers.Contains(code))
                {
                    return code;
                }
                Handle(code, body);
            }
            if (stop)
            {
                // Also goes to Run's general catch, where nothing is logged because stop is set.
                throw new OperationCanceledException();
            }
            return null;
        }

        private void Send(MachineMessageCode code, byte[] body)
        {
            try
            {
                MachineMessage.Write(stream, code, body);
            }
            catch (IOException) when (!stop)
            {
                // The error is logged and then rethrown, which ends Run. After ForceBlocking the
                // IOException passes on without being logged.
                WriteLog(Resources.Log_Receiver_Send_Error, true);
                throw;
            }
        }

        private void WriteLog(string format, bool error = false)
        {
            // The format's {0} receives who, the machine name or the address.
            Log?.Invoke(string.Format(format, who), error);
        }

        private void Handle(MachineMessageCode code, byte[] body)
        {
            switch (code)
            {
                case MachineMessageCode.Recv_StatusExcuted:
                case MachineMessageCode.Recv_StatusUnexcuted:
                case MachineMessageCode.Recv_StatusMenu:
                case MachineMessageCode.Recv_StatusOperation:
                    var status = MachineMessage.FromBytes<EmbMachine.MachineBin>(body);
                    // who is updated on myThread, so the log line after it already uses the new
                    // name.
                    who = MachineMessage.Text(status.byMachineName);
                    Post(() => OnStatus(code, status));
                    WriteLog(code == MachineMessageCode.Recv_StatusExcuted ? Resources.Log_Receiver_Recv_StatusExcuted
                        : code == MachineMessageCode.Recv_StatusUnexcuted ? Resources.Log_Receiver_Recv_StatusUnexcuted
                        : code == MachineMessageCode.Recv_StatusMenu ? Resources.Log_Receiver_Recv_StatusMenu
                        : Resources.Log_Receiver_Recv_StatusOperation);
                    break;
                case MachineMessageCode.Recv_SpeedData:
                    // The body must hold two tables of 128 bytes each; a shorter one ends the
                    // connection.
                    if (body.Length < 256)
                    {
                        throw new InvalidDataException("Speed data too short.");
                    }
                    var tableT = new sbyte[128];
                    var tableC = new sbyte[128];
                    // The first 128 bytes form the T table and the next 128 bytes the C table,
                    // copied bit for bit as signed bytes.
                    Buffer.BlockCopy(body, 0, tableT, 0, 128);
                    Buffer.BlockCopy(body, 128, tableC, 0, 128);
                    Post(() =>
                    {
                        speedT = tableT;
                        speedC = tableC;
                        if (machine != null)
                        {
                            machine.tblSpeed_T = speedT;
                            machine.tblSpeed_C = speedC;
                        }
                    });
                    WriteLog(Resources.Log_Receiver_Recv_SpeedData);
                    break;
                case MachineMessageCode.Recv_WiElapsed:
                    var elapsed = MachineMessage.FromBytes<WiElapsedBin>(body);
                    Post(() => OnElapsed(elapsed));
                    WriteLog(Resources.Log_Receiver_Recv_WiElapsed);
                    break;
                case MachineMessageCode.Recv_WiComplete:
                case MachineMessageCode.Recv_CancelOrder:
                    // A completed order and a cancel order share one record layout; only the flag
                    // passed to OnEnd tells them apart.
                    var record = MachineMessage.FromBytes<WorkInstruction.WorkInstructionBinHp1Add>(body);
                    Post(() => OnEnd(record, code == MachineMessageCode.Recv_WiComplete));
                    WriteLog(code == MachineMessageCode.Recv_WiComplete ? Resources.Log_Receiver_Recv_WiComplete : Resources.Log_Receiver_Recv_CancelOrder);
                    break;
                case MachineMessageCode.Recv_ErrorMessage:
                    // The error number is sent as an unsigned 16-bit value and widened here.
                    // Message codes not listed in this switch are ignored.
                    int errorNo = MachineMessage.FromBytes<ushort>(body);
                    Post(() => OnError(errorNo));
                    WriteLog(Resources.Log_Receiver_Recv_ErrorMessage, true);
                    break;
                case MachineMessageCode.Recv_ErrorMessageRelease:
                    Post(OnErrorRelease);
                    WriteLog(Resources.Log_Receiver_Recv_ErrorMessageRelease);
                    break;
            }
        }

        private void OnStatus(MachineMessageCode kind, EmbMachine.MachineBin status)
        {
            statusKind = kind;
            DateTime now = DateTime.Now;
            // The first status creates the EmbMachine with this client's ID and address and adds
            // it to Machines.
            bool added = machine == null;
            if (added)
            {
                machine = new EmbMachine { ID = ID, strIP = address };
                if (speedT != null)
                {
                    machine.tblSpeed_T = speedT;
                    machine.tblSpeed_C = speedC;
                }
            }
            machine.PropertyFromBinary(status);
            // The color list is rebuilt from the current thread data on every status message.
            machine.UpdateColorList(new ObservableCollection<ThreadData>(Threads));
            if (added)
            {
                // The first status only opens a span and writes no tick.
                machine.iMachineStatus = machine.pmsStatus;
                statusSince = now;
                Machines.Add(machine);
            }
            else if (machine.pmsStatus != machine.iMachineStatus)
            {
                // The tick closes the span of the old status. Example: running, then a thread
                // break, writes a running tick and adds 1 to ThreadBreakCount; the later change
                // back writes a break tick and adds the break span to ThreadBreakTime.
                AddTick(now);
                if (report != null && machine.pmsStatus == (int)MachineStatusEnum.MACHINE_THREAD_BREAK)
                {
                    report.ThreadBreakCount++;
                }
                machine.iMachineStatus = machine.pmsStatus;
                statusSince = now;
            }
            // An account is added once per name, and only when the name is not empty.
            if (machine.pmsUserAccountName.Length > 0 && !UserAccounts.Any(x => x.UserAccountName == machine.pmsUserAccountName))
            {
                UserAccounts.Add(new EmbMachineUserAccount { UserAccountIndex = machine.pmsUserAccountIndex, UserAccountName = machine.pmsUserAccountName });
            }
            // Checked on every status message, so a machine that enters the executed state gets
            // work at once.
            PickNext();
            Changed?.Invoke();
        }

        /// <summary>
        /// Closes the span of the machine's status until now: a tick for the timeline, and thread
        /// break time for the running instruction's report.
        /// </summary>
        private void AddTick(DateTime now)
        {
            // The tick's Date is the day on which the span started, even when the span passes
            // midnight.
            Ticks.Add(new ReportMachineTick
            {
                MachineName = machine.pmsMachineName,
                Date = statusSince.Date,
                Start = statusSince,
                End = now,
                Status = machine.iMachineStatus
            });
            if (report != null && machine.iMachineStatus == (int)MachineStatusEnum.MACHINE_THREAD_BREAK)
            {
                report.ThreadBreakTime += now - statusSince;
            }
        }

        /// <summary>
        /// Sends the first instruction confirmed on the machine's board row (status 8, lowest
        /// sequence number) once the machine runs production management and has nothing to do.
        /// </summary>
        private void PickNext()
        {
            // Nothing is offered while stopping, before the first status, while an instruction is
            // current, or in any status except executed or operation.
            if (stop || machine == null || current != null
                || (statusKind != MachineMessageCode.Recv_StatusExcuted && statusKind != MachineMessageCode.Recv_StatusOperation))
            {
                return;
            }
            // Only instructions assigned to this machine by name are candidates, and those in
            // refused are skipped.
            WorkInstruction wi = WorkInstructions
                .Where(x => x.wiStatus == (int)WorkInstructionStatusEnum.ReadOnlyStaff && x.wiMachineName == machine.pmsMachineName && !refused.Contains(x))
                .OrderBy(x => x.wiSequenceNumber)
                .FirstOrDefault();
            if (wi == null)
            {
                return;
            }
            current = wi;
            // The record, its code and the design path are read here, where wi lives; myThread
            // receives only copies.
            var record = (WorkInstruction.WorkInstructionBinHp1Add)wi.ToBinaryHp1Add();
            currentCode = MachineMessage.Text(record.byWorkInstructionCode);
            byte[] bytes = MachineMessage.ToBytes(record);
            string path = wi.DesignPath;
            WriteLog(Resources.Log_Receiver_Send_WorkInstructionStart);
            jobs.Enqueue(() => SendWorkInstruction(wi, bytes, path));
        }

        private void SendWorkInstruction(WorkInstruction wi, byte[] record, string path)
        {
            byte[] design = null;
            try
            {
                // If the design file cannot be read, design stays null, nothing is sent, and the
                // case is logged as a send error.
                design = File.ReadAllBytes(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
            }
            MachineMessageCode? answer = null;
            if (design != null)
            {
                Send(MachineMessageCode.Send_WorkInstructionStart, record);
                Send(MachineMessageCode.Send_WorkInstruction, design);
                // The machine answers with the same code on success, or with the send error code.
                answer = WaitFor(MachineMessageCode.Send_WorkInstruction, MachineMessageCode.Send_WorkInstructionSendError);
            }
            if (answer == MachineMessageCode.Send_WorkInstruction)
            {
                WriteLog(Resources.Log_Receiver_Send_WorkInstruction);
                Post(() => OnStarted(wi));
                return;
            }
            // The timeout text is used only when the design was sent and no answer came. A read
            // failure or a refusal by the machine is logged as a send error.
            WriteLog(design != null && answer == null ? Resources.Log_Receiver_Send_Error_Timeout : Resources.Log_Receiver_Send_WorkInstructionSendError, true);
            // Not offered to this machine again while it stays connected.
            Post(() =>
            {
                // The instruction is marked refused and current is cleared in the same callback,
                // so the next PickNext can pick another instruction.
                refused.Add(wi);
                current = null;
            });
        }

        private void OnStarted(WorkInstruction wi)
        {
            DateTime now = DateTime.Now;
            wi.wiStatus = 1;
            if (wi.ProgressBar_Maximum == 0)
            {
                // Only an unset maximum is filled: stitches per repetition times the planned
                // count, for example 2000 × 5 = 10000.
                wi.ProgressBar_Maximum = wi.DesignStitchRepCount * wi.wiPlanCount;
            }
            wi.ProgressBar_Value = 0;
            machine.strDesignName = wi.wiEmbCode;
            report = new Report
            {
                MachineName = machine.pmsMachineName,
                UserAccountName = machine.pmsUserAccountName,
                WorkInstructionCode = wi.wiWorkInstructionCode,
                Date = now.Date,
                Time_StartingJob = now
            };
            // An error left open from a previous instruction does not count against this one.
            errorSince = null;
            Changed?.Invoke();
        }

        private void OnElapsed(WiElapsedBin elapsed)
        {
            if (report == null || MachineMessage.Text(elapsed.byWorkInstructionCode) != currentCode)
            {
                return;
            }
            current.wiAchievementCount = elapsed.sAchievementCount;
            // Pieces done times stitches per piece, plus the current stitch, capped at the
            // maximum. Example: 3 × 2000 + 500 = 6500. The long product avoids int overflow.
            current.ProgressBar_Value = (int)Math.Min(current.ProgressBar_Maximum, (long)elapsed.sAchievementCount * current.DesignStitchRepCount + elapsed.dwStitch);
            machine.iNowStitch = (int)elapsed.dwStitch;
            // The machine sends the total elapsed seconds, so the sewing time is replaced, not
            // added to.
            report.SewingTime = TimeSpan.FromSeconds(elapsed.dwElapsedSecond);
        }

        /// <summary>
        /// The machine tells the instruction is finished (complete) or cancelled.
        /// </summary>
        private void OnEnd(WorkInstruction.WorkInstructionBinHp1Add record, bool complete)
        {
            if (report == null || MachineMessage.Text(record.byWorkInstructionCode) != currentCode)
            {
                return;
            }
            // The record is decoded into a temporary WorkInstruction only to read its piece count.
            var done = new WorkInstruction();
            done.PropertyFromBinary(record);
            End(done.wiAchievementCount, complete);
            // Once current is cleared, the next confirmed instruction can be sent straight away.
            PickNext();
        }

        /// <summary>
        /// Ends the running instruction: its report is made, and a cancelled instruction is
        /// released from the machine as MainVM releases it locally.
        /// </summary>
        private void End(ushort achieved, bool complete)
        {
            DateTime now = DateTime.Now;
            // An open error span is closed into ErrorTime first, so it counts in the time
            // subtracted below.
            OnErrorRelease();
            report.Time_FinishJob = now;
            report.CompletionCount = achieved;
            report.IsSuccessful = complete;
            // Arrangement time is whatever is left of the job's duration, clamped at zero.
            // Example: 60 min total − 40 sewing − 5 break − 3 error = 12 min.
            TimeSpan rest = now - report.Time_StartingJob - report.SewingTime - report.ThreadBreakTime - report.ErrorTime;
            report.ArrangementsTime = rest > TimeSpan.Zero ? rest : TimeSpan.Zero;
            report.ProportionCalc();
            Reports.Add(report);
            if (complete)
            {
                current.wiAchievementCount = achieved;
                current.ProgressBar_Value = current.ProgressBar_Maximum;
                current.wiStatus = 2;
            }
            else
            {
                // A cancelled instruction returns to status 0 with no machine and sequence number
                // 0.
                current.wiSequenceNumber = 0;
                current.ProgressBar_Value = 0;
                current.wiMachineName = "";
                current.wiStatus = 0;
            }
            machine.strDesignName = "";
            // Clearing both lets PickNext send again and makes the handlers ignore later messages
            // for this code.
            current = null;
            report = null;
            Changed?.Invoke();
        }

        private void OnError(int errorNo)
        {
            // Errors outside a running instruction are not recorded.
            if (report == null)
            {
                return;
            }
            DateTime now = DateTime.Now;
            report.ErrorCount++;
            report.ReportErrorCountList.Add(new ReportErrorCount { ErrorDate = now, ErrorNo = errorNo });
            // Every error is counted, but only the first unreleased one starts the error span.
            errorSince = errorSince ?? now;
            current.wiStatus = 3;
            Changed?.Invoke();
        }

        private void OnErrorRelease()
        {
            // A release without an open error changes nothing.
            if (report == null || errorSince == null)
            {
                return;
            }
            report.ErrorTime += DateTime.Now - errorSince.Value;
            errorSince = null;
            current.wiStatus = 1;
            Changed?.Invoke();
        }
    }
}
