/*
 * Holds the display state for one machine: its name, status, times, counts and the collection of
 * WorkInstruction items. The two stitch totals are not stored values; their getters sum
 * ProgressBar_Maximum and ProgressBar_Value over the collection each time they are read. The
 * constructor subscribes to CollectionChanged so that adding or removing items refreshes both
 * totals in the view.
 */
using System.Collections.Specialized;
using LivetPMS.Models;
using System.Linq;

namespace LivetPMS.ViewModels
{
    public class BindingDirection : Livet.NotificationObject
    {
        public BindingDirection()
        {
            this.MachineName = "";
            this.MachineStatus = 255;
            this.AllMemberTime = 0;
            // The handler is attached only to the collection that exists at construction; a
            // collection assigned later through the setter is not subscribed.
            WorkInstructionMember.CollectionChanged += MemberCollectionChanged;
            ViewDataMismatch = false;
        }


        /// <summary>
        /// This fires only for changes to the collection itself. A change to an item's ProgressBar
        /// values does not raise the total notifications.
        /// </summary>
        public void MemberCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged("TotalMemberStitchMaximum");
            RaisePropertyChanged("TotalMemberStitchValue");
        }


        private string _MachineName;
        public string MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                if (_MachineName == value)
                    return;
                _MachineName = value;
                RaisePropertyChanged("MachineName");
            }
        }


        private int _MachineStatus;
        public int MachineStatus
        {
            get
            {
                return _MachineStatus;
            }
            set
            {
                if (_MachineStatus == value)
                    return;
                _MachineStatus = value;
                RaisePropertyChanged("MachineStatus");
            }
        }


        private decimal _TotalMemberStitchMaximum;
        public decimal TotalMemberStitchMaximum
        {
            get
            {
                // Every read recomputes the sum and overwrites the backing field, so a value set
                // through the setter lasts only until the next read. An empty collection gives 0.
                _TotalMemberStitchMaximum = this.WorkInstructionMember.Sum(x => x.ProgressBar_Maximum);
                return _TotalMemberStitchMaximum;
            }
            set
            {
                if (_TotalMemberStitchMaximum == value)
                    return;
                _TotalMemberStitchMaximum = value;
                RaisePropertyChanged("TotalMemberStitchMaximum");
            }
        }


        private decimal _TotalMemberStitchValue;
        public decimal TotalMemberStitchValue
        {
            get
            {

                _TotalMemberStitchValue = this.WorkInstructionMember.Sum(x => x.ProgressBar_Value);

                // The value is clamped to the maximum cached by the last read of
                // TotalMemberStitchMaximum, so that property must be read first. For example, with
                // maximums 100 and 200 and values 150 and 200, the sum 350 becomes 300. If the
                // maximum has never been read, the cached 0 clamps any positive sum to 0.
                if (_TotalMemberStitchMaximum < _TotalMemberStitchValue)
                    _TotalMemberStitchValue = _TotalMemberStitchMaximum;

                return _TotalMemberStitchValue;
            }
            set
            {
                if (_TotalMemberStitchValue == value)
                    return;
                _TotalMemberStitchValue = value;
                RaisePropertyChanged("TotalMemberStitchValue");
            }
        }

        private long _Time;
        public long AllMemberTime
        {
            get
            {
                return _Time;
            }
            set
            {
                if (_Time == value)
                    return;
                _Time = value;
                RaisePropertyChanged("AllMemberTime");
            }
        }

        private long _ThreadChangeCount;
        public long ThreadChangeCount
        {
            get
            {
                return _ThreadChangeCount;
            }
            set
            {
                if (_ThreadChangeCount == value)
                    return;
                _ThreadChangeCount = value;
                RaisePropertyChanged("ThreadChangeCount");
            }
        }

        /// <summary>
        /// This property and the other auto-properties raise no change notification, so bindings to
        /// them do not update when they change.
        /// </summary>
        public long AfterStitchCount { get; set; }

        /// <summary>
        /// The collection is tied to Livet's UI dispatcher when the object is created, so
        /// DispatcherHelper.UIDispatcher must already be set before construction.
        /// </summary>
        private Livet.DispatcherCollection<WorkInstruction> _WorkInstructionMember = new Livet.DispatcherCollection<WorkInstruction>(Livet.DispatcherHelper.UIDispatcher);
        public Livet.DispatcherCollection<WorkInstruction> WorkInstructionMember
        {
            get { return _WorkInstructionMember; }
            set
            {
                if (_WorkInstructionMember == value)
                    return;
                this._WorkInstructionMember = value;
                this.RaisePropertyChanged("WorkInstructionMember");
            }

        }

        public long sortAllJobTime { get; set; }

        public int EmbMachineHead { get; set; }


        private int _SequencePlan;
        public int MachineSequencePlan
        {
            get { return _SequencePlan; }
            set
            {
                if (_SequencePlan == value)
                    return;
                _SequencePlan = value;
                RaisePropertyChanged("MachineSequencePlan");
            }

        }


        private bool _ViewDataMismatch;
        public bool ViewDataMismatch
        {
            get
            {
                return _ViewDataMismatch;
            }
            set
            {
                if (_ViewDataMismatch == value)
                    return;
                _ViewDataMismatch = value;
                RaisePropertyChanged("ViewDataMismatch");
            }
        }






        public long IdentificationNumber { get; set; }
    }


}
