/*
 * Holds one log line for binding: its text, the brush it is drawn with, and an integer status.
 * Each property raises a change notification only when its value really changes.
 */
using Livet;
using LivetPMS.Models;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace LivetPMS.Models
{
    public class LogData : NotificationObject
    {
        private string _LogString;

        public string LogString
        {
            get
            { return _LogString; }
            set
            {
                if (_LogString == value)
                    return;
                _LogString = value;
                RaisePropertyChanged();
            }
        }

        public Brush Color
        {
            get
            {
                return _color;
            }
            set
            {
                // Brush has no equality operator of its own, so this compares references; a new
                // brush with the same color still raises a change.
                if (_color == value)
                    return;
                _color = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The default is looked up when each instance is created, so a LogData can only be built
        /// while Application.Current exists and holds "BlackBrush".
        /// </summary>
        Brush _color = Application.Current.FindResource("BlackBrush") as Brush;

        private int _status;

        public int LogStatus
        {
            get
            { return _status; }

            set
            {
                if (_status == value)
                    return;
                _status = value;
                RaisePropertyChanged();
            }
        }
    }
}
