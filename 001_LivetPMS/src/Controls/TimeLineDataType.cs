using System;

namespace LivetPMS.Controls
{
    /// <summary>
    /// An item a timeline row shows between its start and end.
    /// </summary>
    public interface ITimeLineDataItem
    {
        DateTime? StartTime { get; set; }

        DateTime? EndTime { get; set; }

        bool TimelineViewExpanded { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// One hour of a timeline's header.
    /// </summary>
    public class TimeLineDataType : ITimeLineDataItem
    {
        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public bool TimelineViewExpanded { get; set; }

        public string Name { get; set; }
    }
}
