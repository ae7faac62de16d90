/*
 * Builds a fixed in-memory set of ten work reports for three machine names, all on the same day,
 * to serve as demo data. Create fills a DispatcherCollection bound to the UI dispatcher and sets
 * each report's raw times and counts through object initializers. Only after every report is
 * filled does it run ProportionCalc on each one, so TotalTime and the four percentages come from
 * the values just set. Each call returns a new collection of new Report objects.
 */
using System;
using Livet;
using Livet.Commands;


namespace LivetPMS.Models
{
    public static class DemoReport
    {
        #region methods

        /// <summary>
        /// Reportを生成する
        /// </summary>
        /// <returns>Reportを返す</returns>
        public static DispatcherCollection<Report> Create()
        {
            // The collection takes the dispatcher held by DispatcherHelper.UIDispatcher at the
            // moment Create runs, so its change notifications are tied to that dispatcher rather
            // than to the calling thread.
            DispatcherCollection<Report> ReportList = new DispatcherCollection<Report>(DispatcherHelper.UIDispatcher);
            // Each initializer sets only raw inputs, and TotalTime and the proportions stay zero
            // until the loop at the end fills them in. DateTime.Parse reads these strings with the
            // current culture. For this entry, finish minus start is 120 minutes, so
            // ProportionCalc later gives sewing 80/120 → 66, arrangements 30/120 → 25, error 5/120
            // → 4 and thread break 5/120 → 4, each truncated by the int cast.
            ReportList.Add(new Report
            {
                MachineName = "HCD2-2",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design001",
                CompletionCount = 6,
                Time_FinishJob = DateTime.Parse("2017/04/07 10:15:55"),
                Time_StartingJob = DateTime.Parse("2017/04/07 08:15:55"),
                ArrangementsTime = TimeSpan.FromMinutes(30),
                SewingTime = TimeSpan.FromMinutes(80),
                ThreadBreakTime = TimeSpan.FromMinutes(5),
                ThreadBreakCount = 4,
                ErrorTime = TimeSpan.FromMinutes(5),
                ErrorCount = 1
            });
            
            // The span here is 10:16:55 to 11:58:55, which is 102 minutes, while the four
            // sub-times add up to 104 minutes. ProportionCalc divides each one by the span on its
            // own, giving sewing 40, arrangements 39, error 4 and thread break 17, so the
            // percentages need not sum to 100.
            ReportList.Add(new Report
            {
                MachineName = "HCD2-2",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design002",
                CompletionCount = 4,
                Time_FinishJob = DateTime.Parse("2017/04/07 11:58:55"),
                Time_StartingJob = DateTime.Parse("2017/04/07 10:16:55"),
                ArrangementsTime = TimeSpan.FromMinutes(40),
                SewingTime = TimeSpan.FromMinutes(41),
                ThreadBreakTime = TimeSpan.FromMinutes(18),
                ThreadBreakCount = 10,
                ErrorTime = TimeSpan.FromMinutes(5),
                ErrorCount = 1
            });

            // A zero ErrorTime yields an ErrorProportion of 0 with no special case, since
            // ProportionCalc guards only a zero total span.
            ReportList.Add(new Report
            {
                MachineName = "HCD2-2",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design003",
                CompletionCount = 8,
                Time_FinishJob = DateTime.Parse("2017/04/07 14:55:55"),
                Time_StartingJob = DateTime.Parse("2017/04/07 13:30:55"),
                ArrangementsTime = TimeSpan.FromMinutes(18),
                SewingTime = TimeSpan.FromMinutes(65),
                ThreadBreakTime = TimeSpan.FromMinutes(2),
                ThreadBreakCount = 3,
                ErrorTime = TimeSpan.FromMinutes(0),
                ErrorCount = 0
            });
            ReportList.Add(new Report
            {
                MachineName = "HCD2-2",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design004",
                CompletionCount = 13,
                Time_FinishJob = DateTime.Parse("2017/04/07 17:30:00"),
                Time_StartingJob = DateTime.Parse("2017/04/07 15:15:55"),
                ArrangementsTime = TimeSpan.FromMinutes(4),
                SewingTime = TimeSpan.FromMinutes(120),
                ThreadBreakTime = TimeSpan.FromMinutes(7),
                ThreadBreakCount = 7,
                ErrorTime = TimeSpan.FromMinutes(4),
                ErrorCount = 1
            });
            // The list keeps insertion order, so entries stay grouped by machine name and, within
            // each group, ordered by start time as written.
            ReportList.Add(new Report
            {
                MachineName = "HCD2-1",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design010",
                CompletionCount = 2,
                Time_FinishJob = DateTime.Parse("2017/04/07 10:34:43"),
                Time_StartingJob = DateTime.Parse("2017/04/07 08:10:00"),
                ArrangementsTime = TimeSpan.FromMinutes(14),
                SewingTime = TimeSpan.FromMinutes(93),
                ThreadBreakTime = TimeSpan.FromMinutes(15),
                ThreadBreakCount = 9,
                ErrorTime = TimeSpan.FromMinutes(22),
                ErrorCount = 3
            });
            // The span from 10:38:00 to 14:58:43 is 260 minutes 43 seconds, and TotalMinutes keeps
            // the fraction (about 260.72). Sewing 137 therefore gives 52.5, which is truncated to
            // 52.
            ReportList.Add(new Report
            {
                MachineName = "HCD2-1",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design011",
                CompletionCount = 1,
                Time_FinishJob = DateTime.Parse("2017/04/07 14:58:43"),
                Time_StartingJob = DateTime.Parse("2017/04/07 10:38:00"),
                ArrangementsTime = TimeSpan.FromMinutes(89),
                SewingTime = TimeSpan.FromMinutes(137),
                ThreadBreakTime = TimeSpan.FromMinutes(34),
                ThreadBreakCount = 18,
                ErrorTime = TimeSpan.FromMinutes(0),
                ErrorCount = 0
            });
            ReportList.Add(new Report
            {
                MachineName = "HCD2-1",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design012",
                CompletionCount = 1,
                Time_FinishJob = DateTime.Parse("2017/04/07 17:20:43"),
                Time_StartingJob = DateTime.Parse("2017/04/07 15:12:00"),
                ArrangementsTime = TimeSpan.FromMinutes(39),
                SewingTime = TimeSpan.FromMinutes(80),
                ThreadBreakTime = TimeSpan.FromMinutes(9),
                ThreadBreakCount = 7,
                ErrorTime = TimeSpan.FromMinutes(0),
                ErrorCount = 0
            });
            ReportList.Add(new Report
            {
                MachineName = "HCS2-1",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design013",
                CompletionCount = 8,
                Time_FinishJob = DateTime.Parse("2017/04/07 11:34:43"),
                Time_StartingJob = DateTime.Parse("2017/04/07 08:12:00"),
                ArrangementsTime = TimeSpan.FromMinutes(45),
                SewingTime = TimeSpan.FromMinutes(140),
                ThreadBreakTime = TimeSpan.FromMinutes(17),
                ThreadBreakCount = 10,
                ErrorTime = TimeSpan.FromMinutes(0),
                ErrorCount = 0
            });
            ReportList.Add(new Report
            {
                MachineName = "HCS2-1",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design014",
                CompletionCount = 4,
                Time_FinishJob = DateTime.Parse("2017/04/07 13:50:43"),
                Time_StartingJob = DateTime.Parse("2017/04/07 11:36:00"),
                ArrangementsTime = TimeSpan.FromMinutes(24),
                SewingTime = TimeSpan.FromMinutes(100),
                ThreadBreakTime = TimeSpan.FromMinutes(10),
                ThreadBreakCount = 3,
                ErrorTime = TimeSpan.FromMinutes(0),
                ErrorCount = 0
            });
            // An ArrangementsTime of 140 minutes over a span of about 209.72 minutes (13:53:00 to
            // 17:22:43) gives 66, the largest arrangements share in this set.
            ReportList.Add(new Report
            {
                MachineName = "HCS2-1",
                Date = DateTime.Parse("2017/04/07"),
                WorkInstructionCode = "Design015",
                CompletionCount = 7,
                Time_FinishJob = DateTime.Parse("2017/04/07 17:22:43"),
                Time_StartingJob = DateTime.Parse("2017/04/07 13:53:00"),
                ArrangementsTime = TimeSpan.FromMinutes(140),
                SewingTime = TimeSpan.FromMinutes(54),
                ThreadBreakTime = TimeSpan.FromMinutes(5),
                ThreadBreakCount = 1,
                ErrorTime = TimeSpan.FromMinutes(10),
                ErrorCount = 1
            });

            // ProportionCalc reads the time properties set above, so it must run after every
            // initializer. Without this loop, TotalTime and all four proportions stay zero in the
            // returned reports.
            foreach (var Report in ReportList) { Report.ProportionCalc(); }

            // The caller gets a fresh collection, so later edits to it or to its reports do not
            // affect future calls to Create.
            return ReportList;
        }
        #endregion
    }
}
