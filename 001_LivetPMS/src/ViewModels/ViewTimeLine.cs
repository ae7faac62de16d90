/*
 * Holds the data a timeline view binds to for one machine: three observable collections of
 * ITimeLineDataItem entries for tasks, machine status spans and headers. TimeLineTask and
 * TimeLineMachineStatusType are two item kinds that fit those collections. Each keeps its values
 * in backing fields and raises PropertyChanged only when a setter receives a value that differs
 * from the current one. Replacing a whole collection on ViewTimeLine raises a notification under
 * that property's name, while adds and removes notify through the collection itself.
 */
using System;
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;
using System.Collections.ObjectModel;
using System.Windows.Media;

using LivetPMS.Models;
using LivetPMS.Controls;
using Controls = LivetPMS.Controls;

namespace LivetPMS.ViewModels
{
    public class ViewTimeLine : NotificationObject
    {
        /// <summary>
        /// MachineName and Status are plain auto-properties and raise no change notification when
        /// set.
        /// </summary>
        public string MachineName { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Backs TimeLineTaskData. The setter raises the property's name, not this field's name.
        /// </summary>
        private ObservableCollection<ITimeLineDataItem> _TimeLineData = new ObservableCollection<ITimeLineDataItem>();
        public ObservableCollection<ITimeLineDataItem> TimeLineTaskData
        {
            get { return _TimeLineData; }
            set
            {
                // Reference comparison: assigning the instance already held skips the
                // notification.
                if (_TimeLineData == value)
                    return;
                _TimeLineData = value;
                this.RaisePropertyChanged( "TimeLineTaskData" );
            }
        }
        private ObservableCollection<ITimeLineDataItem> _TimeLineMachineStatus = new ObservableCollection<ITimeLineDataItem>();
        public ObservableCollection<ITimeLineDataItem> TimeLineMachineStatus
        {
            get { return _TimeLineMachineStatus; }
            set
            {
                if ( _TimeLineMachineStatus == value)
                    return;
                _TimeLineMachineStatus = value;
                this.RaisePropertyChanged("TimeLineMachineStatus");
            }
        }
        private ObservableCollection<ITimeLineDataItem> _TimeLineHeader = new ObservableCollection<ITimeLineDataItem>();
        public ObservableCollection<ITimeLineDataItem> TimeLineHeader
        {
            get { return _TimeLineHeader; }
            set
            {
                if ( _TimeLineHeader == value)
                    return;
                _TimeLineHeader = value;
                this.RaisePropertyChanged("TimeLineHeader");
            }
        }
    }


    /// <summary>
    /// A timeline task item with an optional start and end, an expanded flag, a name and a
    /// background brush.
    /// </summary>
    public class TimeLineTask : NotificationObject, ITimeLineDataItem
    {
        private DateTime? _StartTime;
        private DateTime? _EndTime;
        private bool _TimelineViewExpanded;

        private string _Name;
        private Brush _Background;

        /// <summary>
        /// ViewStartTime and ViewEndTime are non-nullable auto-properties and, unlike StartTime and
        /// EndTime, raise no notification.
        /// </summary>
        public DateTime ViewStartTime
        {
            get;
            set;
        }
        public DateTime ViewEndTime
        {
            get;
            set;
        }
        public DateTime? StartTime
        {
            get { return _StartTime; }
            set
            {
                // Lifted == on DateTime? is true when both values are null or both hold equal
                // times, so setting null over null raises nothing.
                if (_StartTime == value)
                    return;
                _StartTime = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        public DateTime? EndTime
        {
            get { return _EndTime; }
            set
            {
                if (_EndTime == value)
                    return;
                _EndTime = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        public bool TimelineViewExpanded
        {
            get { return _TimelineViewExpanded; }
            set
            {
                if (_TimelineViewExpanded == value)
                    return;
                _TimelineViewExpanded = value;
                this.RaisePropertyChanged("TimelineViewExpanded");
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                // String == compares contents, so assigning an equal string in a new instance
                // raises no notification.
                if (_Name == value)
                    return;
                _Name = value;
                this.RaisePropertyChanged("Name");
            }
        }
        public Brush Background
        {
            get { return _Background; }
            set
            {
                // Brush does not overload ==, so a different brush instance with the same colour
                // still raises a notification.
                if (_Background == value)
                    return;
                _Background = value;
                this.RaisePropertyChanged("Background");
            }
        }
    }

    /// <summary>
    /// A machine status span that has the same start, end, expanded flag and name members as
    /// TimeLineTask. It has no view range or background, and adds an integer Status.
    /// </summary>
    public class TimeLineMachineStatusType : NotificationObject, ITimeLineDataItem
    {
        private DateTime? _StartTime;
        private DateTime? _EndTime;
        private bool _TimelineViewExpanded;

        private string _Name;
        public DateTime? StartTime
        {
            get { return _StartTime; }
            set
            {
                if (_StartTime == value)
                    return;
                _StartTime = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        public DateTime? EndTime
        {
            get { return _EndTime; }
            set
            {
                if (_EndTime == value)
                    return;
                _EndTime = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        public bool TimelineViewExpanded
        {
            get { return _TimelineViewExpanded; }
            set
            {
                if (_TimelineViewExpanded == value)
                    return;
                _TimelineViewExpanded = value;
                this.RaisePropertyChanged("TimelineViewExpanded");
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name == value)
                    return;
                _Name = value;
                this.RaisePropertyChanged("Name");
            }
        }
        private int _Status;

        /// <summary>
        /// Unlike ViewTimeLine.Status, this Status raises PropertyChanged whenever its value
        /// changes.
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set
            {
                if (_Status == value)
                    return;
                _Status = value;
                this.RaisePropertyChanged("Status");
            }
        }

        
    }

}
