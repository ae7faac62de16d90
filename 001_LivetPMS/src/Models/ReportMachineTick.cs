/*
 * Plain data for one machine status interval with a start, an end and a Status value; its
 * properties raise no change notifications.
 */
using System;


namespace LivetPMS.Models
{
    /// <summary>
    /// ガントチャートに記載する機械の状態のデータのクラス。
    /// </summary>
    public class ReportMachineTick : ICloneable
    {
        public string MachineName { get; set; }
        public DateTime Date { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// Copies all five members, each a string or a value type, so the copy shares no mutable
        /// state with the original.
        /// </summary>
        public object Clone()
        {
            return new ReportMachineTick
            {
                MachineName = this.MachineName,
                Date = this.Date,
                Start = this.Start,
                End = this.End,
                Status = this.Status,
            };
        }
    }
}
