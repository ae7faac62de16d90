/*
 * Records one error occurrence for a report as a time and an error number, each raising a change
 * notification only when its value changes. Report keeps these in its ReportErrorCountList.
 */
using System;

namespace LivetPMS.Models
{
    /// <summary>
    /// リポートに記録するエラーの回数を記録するデータのクラス。
    /// </summary>
    public class ReportErrorCount : Livet.NotificationObject
    {
        #region Datae

        /// <summary>
        /// Gets or sets DateTime.
        /// </summary>
        private DateTime _Date;
        /// <summary>
        /// The public name differs from the backing field _Date, and the notification carries the
        /// property name ErrorDate.
        /// </summary>
        public DateTime ErrorDate
        {
            get
            {
                return _Date;
            }
            set
            {
                if (_Date == value)
                {
                    return;
                }
                _Date = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region ErrorNo

        /// <summary>
        /// Gets or sets ErrorNo.
        /// </summary>
        private int _ErrorNo;
        public int ErrorNo
        {
            get
            {
                return _ErrorNo;
            }
            set
            {
                if (_ErrorNo == value)
                {
                    return;
                }
                _ErrorNo = value;
                RaisePropertyChanged();
            }
        }

        #endregion
    }
}
