using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Livet;
using LivetPMS.Models;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// The rules of the scheduling board that MainDirectionControl shows: one row per machine
    /// holding the work instructions given to it, the drop rule and the sequence plan. It touches
    /// no WPF type.
    /// </summary>
    public class DirectionBoard
    {
        /// <summary>
        /// The rows, in the order of the priority given to the last Rebuild.
        /// </summary>
        public ObservableCollection<BindingDirection> Rows { get; } = new ObservableCollection<BindingDirection>();

        /// <summary>
        /// The instruction the plan backup was made for, and each row's plan (by machine ID) with
        /// that instruction counted in. A drag asks for the plan on every move, so it is worked out
        /// once per drag and dropped by CreateSequencePlanBackupClear.
        /// </summary>
        private WorkInstruction planFor;
        private Dictionary<long, long> planBackup;

        /// <summary>
        /// Only instructions at a machine (status 1) or in error (status 3) are refused, the same
        /// rule as the work-instruction list's DragOver.
        /// </summary>
        public static bool CanDrop(WorkInstruction wi)
        {
            return wi != null && wi.wiStatus != 1 && wi.wiStatus != 3;
        }

        /// <summary>
        /// Builds one row per named machine from the instructions that carry its name. A row keeps
        /// the order its instructions had on the board; instructions new to it follow in sequence
        /// order, unnumbered ones (0) last. Rows come ordered by thread changes (Thread) or by the
        /// time left (Time), the other as the tie-break. The plan backup no longer fits the new rows
        /// and is dropped.
        /// </summary>
        public void Rebuild(IEnumerable<EmbMachine> machines, IEnumerable<WorkInstruction> instructions, AdvancesEnum priority)
        {
            CreateSequencePlanBackupClear();
            List<BindingDirection> rows = new List<BindingDirection>();
            foreach (EmbMachine mac in machines.Where(x => !string.IsNullOrEmpty(x.pmsMachineName)))
            {
                BindingDirection row = new BindingDirection()
                {
                    MachineName = mac.pmsMachineName,
                    MachineStatus = mac.pmsStatus,
                    IdentificationNumber = mac.ID
                };
                List<WorkInstruction> assigned = instructions.Where(x => x.wiMachineName == mac.pmsMachineName).ToList();
                BindingDirection before = Rows.FirstOrDefault(x => x.IdentificationNumber == mac.ID);
                IEnumerable<WorkInstruction> kept = before == null ? Enumerable.Empty<WorkInstruction>() : before.WorkInstructionMember.Where(assigned.Contains);
                foreach (WorkInstruction wi in kept.Concat(assigned.OrderBy(x => x.wiSequenceNumber == 0).ThenBy(x => x.wiSequenceNumber)).Distinct().ToList())
                {
                    row.WorkInstructionMember.Add(wi);
                }
                Totals(row);
                rows.Add(row);
            }

            Rows.Clear();
            IEnumerable<BindingDirection> ordered = priority == AdvancesEnum.Thread
                ? rows.OrderBy(x => x.ThreadChangeCount).ThenBy(x => x.sortAllJobTime)
                : rows.OrderBy(x => x.sortAllJobTime).ThenBy(x => x.ThreadChangeCount);
            foreach (BindingDirection row in ordered)
            {
                Rows.Add(row);
            }
        }

        /// <summary>
        /// The row's machine, found by its ID.
        /// </summary>
        public static EmbMachine MachineOf(BindingDirection row, IEnumerable<EmbMachine> machines)
        {
            return machines.FirstOrDefault(x => x.ID == row.IdentificationNumber);
        }

        /// <summary>
        /// A dropped instruction leaves any other row and joins this one after its last
        /// instruction, with its planned time worked out for the row's machine. Refused (false)
        /// for status 1 and 3, and when the row already holds it.
        /// </summary>
        public bool Drop(BindingDirection row, WorkInstruction wi, EmbMachine mac, DispatcherCollection<FrameData> frames)
        {
            if (!CanDrop(wi) || row.WorkInstructionMember.Contains(wi))
                return false;

            foreach (BindingDirection other in Rows)
            {
                if (other.WorkInstructionMember.Remove(wi))
                    Totals(other);
            }
            wi.wiMachineName = row.MachineName;
            // A confirmed instruction keeps its place after the row's last one when the rows are
            // rebuilt from the sequence numbers; an unconfirmed one (0) is numbered on confirm.
            if (wi.wiSequenceNumber != 0)
                wi.wiSequenceNumber = row.WorkInstructionMember.Select(x => x.wiSequenceNumber).DefaultIfEmpty(0u).Max() + 1;
            Stitch sth = ReadStitch(wi);
            if (sth != null)
                Calculation.ExpectedTimeMinOutMachine(sth, ref wi, mac, frames);
            row.WorkInstructionMember.Add(wi);
            Totals(row);
            return true;
        }

        /// <summary>
        /// Recalculates an edited instruction on the row's machine, reading its design again (the
        /// edit may have changed it), and the row's totals after it.
        /// </summary>
        public void JobTimeOut(WorkInstruction wi, BindingDirection row, EmbMachine mac, DispatcherCollection<FrameData> frames)
        {
            wi.cSth = null;
            Stitch sth = ReadStitch(wi);
            if (sth != null)
                Calculation.ExpectedTimeMinOutMachine(sth, ref wi, mac, frames);
            Totals(row);
        }

        /// <summary>
        /// Shows in each row's MachineSequencePlan the minutes until its machine is through:
        /// the time of its unfinished instructions plus, when wi is given and the row does not
        /// hold it yet, wi's planned time on that machine. Null shows the plan without it.
        /// </summary>
        public void CreateSequencePlan(WorkInstruction wi, IEnumerable<EmbMachine> machines, DispatcherCollection<FrameData> frames)
        {
            if (wi != null && (planBackup == null || planFor != wi))
            {
                planFor = wi;
                planBackup = new Dictionary<long, long>();
                Stitch sth = ReadStitch(wi);
                foreach (BindingDirection row in Rows)
                {
                    long time = 0;
                    if (!row.WorkInstructionMember.Contains(wi))
                    {
                        WorkInstruction copy = (WorkInstruction)wi.Clone();
                        if (sth != null)
                            Calculation.ExpectedTimeMinOutMachine(sth, ref copy, MachineOf(row, machines), frames);
                        time = copy.wiPlanTime;
                    }
                    planBackup[row.IdentificationNumber] = row.sortAllJobTime + time;
                }
            }
            foreach (BindingDirection row in Rows)
            {
                long plan;
                if (wi == null || !planBackup.TryGetValue(row.IdentificationNumber, out plan))
                    plan = row.sortAllJobTime;
                row.MachineSequencePlan = (int)plan;
            }
        }

        /// <summary>
        /// Drops the plan backup, so the next drag works its plan out afresh.
        /// </summary>
        public void CreateSequencePlanBackupClear()
        {
            planFor = null;
            planBackup = null;
        }

        /// <summary>
        /// The row's totals from its instructions: all planned time, the time still to sew (all
        /// but the finished, status 2), shown as the plan, and the colour changes of their designs.
        /// </summary>
        private static void Totals(BindingDirection row)
        {
            row.AllMemberTime = row.WorkInstructionMember.Sum(x => (long)x.wiPlanTime);
            row.sortAllJobTime = row.WorkInstructionMember.Where(x => x.wiStatus != 2).Sum(x => (long)x.wiPlanTime);
            row.MachineSequencePlan = (int)row.sortAllJobTime;
            row.ThreadChangeCount = row.WorkInstructionMember.Select(ReadStitch).Where(x => x != null).Sum(x => (long)x.ColorChange);
        }

        /// <summary>
        /// The instruction's design as stitches, read once from its hp1 file and kept in cSth.
        /// Null when the file is missing or no complete hp1 design.
        /// </summary>
        private static Stitch ReadStitch(WorkInstruction wi)
        {
            if (wi.cSth == null && File.Exists(wi.DesignPath))
            {
                wi.cSth = Hp1File.Read(File.ReadAllBytes(wi.DesignPath));
            }
            return wi.cSth;
        }
    }
}
