/*
 * Exposes a bindable collection of ReportErrorCount items for a Livet view model. Replacing the
 * whole collection raises a change notification, while adds and removes inside it notify through
 * ObservableCollection itself.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;
using System.Collections.ObjectModel;
using LivetPMS.Models;

namespace LivetPMS.ViewModels
{
    public class ReportErrorVM : ViewModel
    {
        private ObservableCollection<ReportErrorCount> _ViewReportError = new ObservableCollection<ReportErrorCount>();
        public ObservableCollection<ReportErrorCount> ViewReportError
        {
            get { return _ViewReportError; }
            set
            {
                // Instances are compared by reference, so assigning the collection already held
                // does nothing and raises no notification.
                if (_ViewReportError == value) return;
                _ViewReportError = value;
                this.RaisePropertyChanged("ViewReportError");
            }
        }
    }
}
