/*
 * Holds one work report for a machine: raw start and finish times; sub-times for arrangements,
 * sewing, errors and thread breaks; their counts; and percentages derived from them. Each
 * notifying property stores into a backing field and raises a change notification only when the
 * value actually changes. ProportionCalc must be called after the times are set: it derives
 * TotalTime as finish minus start and writes each sub-time's share of it as a truncated whole
 * percent. For XML, the TimeSpan properties are hidden and written through string twins as
 * duration attributes. Clone and the static DeepCopy give copies of different depth.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace LivetPMS.Models
{
    /// <summary>
    /// 作業リポート
    /// </summary>
    [XmlRoot(ElementName = "Report")]
    public class Report : Livet.NotificationObject,
                          ICloneable
    {
        #region アカウント

        /// <summary>アカウント名</summary>
        private string _UserAccountName;
        /// <summary>
        /// Like every notifying property here, the setter returns early on an equal value, so bound
        /// views are not told about no-op assignments. RaisePropertyChanged with no argument
        /// reports the name of the property whose setter calls it.
        /// </summary>
        public string UserAccountName
        {
            get
            {
                return _UserAccountName;
            }
            set
            {
                // String == compares by value, so assigning an equal string built elsewhere raises
                // nothing.
                if (_UserAccountName == value)
                {
                    return;
                }
                _UserAccountName = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region 機台名
        /// <summary>機台名</summary>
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
                {
                    return;
                }
                _MachineName = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 動作時刻
        /// <summary>動作時刻</summary>
        private DateTime _Date;
        public DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                // DateTime == compares ticks only, ignoring Kind, so the same day at a different
                // time of day counts as a change.
                if (_Date == value)
                {
                    return;
                }
                _Date = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 作業開始時刻
        /// <summary>作業開始時刻</summary>
        private DateTime _Time_StartingJob;
        /// <summary>
        /// ProportionCalc subtracts this from Time_FinishJob. Setting either time does not by
        /// itself recompute TotalTime or the proportions.
        /// </summary>
        public DateTime Time_StartingJob
        {
            get
            {
                return _Time_StartingJob;
            }
            set
            {
                if (_Time_StartingJob == value)
                {
                    return;
                }
                _Time_StartingJob = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 作業終了時刻
        /// <summary>作業終了時刻</summary>
        private DateTime _Time_FinishJob;
        public DateTime Time_FinishJob
        {
            get
            {
                return _Time_FinishJob;
            }
            set
            {
                if (_Time_FinishJob == value)
                {
                    return;
                }
                _Time_FinishJob = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region スタイルナンバ
        /// <summary>スタイルナンバ</summary>
        private string _WorkInstructionCode;
        public string WorkInstructionCode
        {
            get
            {
                return _WorkInstructionCode;
            }
            set
            {
                if (_WorkInstructionCode == value)
                {
                    return;
                }
                _WorkInstructionCode = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 合計時間
        /// <summary>合計時間</summary>
        private TimeSpan _Total;
        /// <summary>
        /// Hidden from XmlSerializer, this value reaches XML only through XmlTotalTime.
        /// ProportionCalc assigns it as finish minus start, so 08:15:55 to 10:15:55 gives 120
        /// minutes, and a finish earlier than the start gives a negative span.
        /// </summary>
        [XmlIgnore]
        public TimeSpan TotalTime
        {
            get
            {
                return _Total;
            }
            set
            {
                if (_Total == value)
                {
                    return;
                }
                _Total = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// XmlConvert writes the span in xs:duration form, so two hours becomes "PT2H", and parses
        /// that form back on load.
        /// </summary>
        [XmlAttribute("TotalTime", DataType = "duration"), DefaultValue("0:0:0")]
        public string XmlTotalTime
        {
            get
            {
                return XmlConvert.ToString(_Total);
            }
            set
            {
                // Loading writes the backing field directly, bypassing the TotalTime setter, so
                // deserialization raises no PropertyChanged. XmlConvert.ToTimeSpan throws
                // FormatException on text that is not a valid duration.
                _Total = XmlConvert.ToTimeSpan(value);
            }
        }
        #endregion

        #region 段取り時間
        /// <summary>段取り時間</summary>
        private TimeSpan _Arrangements;
        [XmlIgnore]
        public TimeSpan ArrangementsTime
        {
            get
            {
                return _Arrangements;
            }
            set
            {
                if (_Arrangements == value)
                {
                    return;
                }
                _Arrangements = value;
                RaisePropertyChanged();
            }
        }
        [XmlAttribute("ArrangementsTime", DataType = "duration"), DefaultValue("0:0:0")]
        public string XmlArrangementsTime
        {
            get
            {
                return XmlConvert.ToString(_Arrangements);
            }
            set
            {
                _Arrangements = XmlConvert.ToTimeSpan(value);
            }
        }
        #endregion

        #region 段取り比率
        /// <summary>段取り割合</summary>
        private int _ArrangementsProportion;
        /// <summary>
        /// ProportionCalc sets this to ArrangementsTime's share of TotalTime, times 100 and
        /// truncated toward zero. For example, 30 of 120 minutes gives 25, and 40 of 102 minutes
        /// gives 39.2, stored as 39. No clamp is applied, so a sub-time longer than the total
        /// yields more than 100.
        /// </summary>
        public int ArrangementsProportion
        {
            get
            {
                return _ArrangementsProportion;
            }
            set
            {
                if (_ArrangementsProportion == value)
                {
                    return;
                }
                _ArrangementsProportion = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 縫い時間
        /// <summary>縫い時間</summary>
        private TimeSpan _Sewing;
        [XmlIgnore]
        public TimeSpan SewingTime
        {
            get
            {
                return _Sewing;
            }
            set
            {
                if (_Sewing == value)
                {
                    return;
                }
                _Sewing = value;
                RaisePropertyChanged();
            }
        }
        [XmlAttribute("SewingTime", DataType = "duration"), DefaultValue("0:0:0")]
        public string XmlSewingTime
        {
            get
            {
                return XmlConvert.ToString(_Sewing);
            }
            set
            {
                _Sewing = XmlConvert.ToTimeSpan(value);
            }
        }
        #endregion

        #region 縫い時間比率
        /// <summary>縫い時間割合</summary>
        private int _SewingProportion;
        /// <summary>
        /// SewingProportion is computed the same way from SewingTime. Each proportion uses only its
        /// own sub-time, so the four are independent and their sum can fall short of or exceed 100.
        /// </summary>
        public int SewingProportion
        {
            get
            {
                return _SewingProportion;
            }
            set
            {
                if (_SewingProportion == value)
                {
                    return;
                }
                _SewingProportion = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 完成数
        /// <summary>完成数</summary>
        private int _CompletionCount;
        /// <summary>
        /// CompletionCount plays no part in ProportionCalc.
        /// </summary>
        public int CompletionCount
        {
            get
            {
                return _CompletionCount;
            }
            set
            {
                if (_CompletionCount == value)
                {
                    return;
                }
                _CompletionCount = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region エラーの時間
        /// <summary>エラーの時間（エラー発生数を減らせばこの時間は減っていく）</summary>
        private TimeSpan _ErrorTime;
        /// <summary>
        /// ErrorTime is not derived from ErrorCount; the two are set separately, and ProportionCalc
        /// reads only the time.
        /// </summary>
        [XmlIgnore]
        public TimeSpan ErrorTime
        {
            get
            {
                return _ErrorTime;
            }
            set
            {
                if (_ErrorTime == value)
                {
                    return;
                }
                _ErrorTime = value;
                RaisePropertyChanged();
            }
        }
        [XmlAttribute("ErrorTime", DataType = "duration"), DefaultValue("0:0:0")]
        public string XmlErrorTime
        {
            get
            {
                return XmlConvert.ToString(_ErrorTime);
            }
            set
            {
                _ErrorTime = XmlConvert.ToTimeSpan(value);
            }
        }
        #endregion

        #region エラーの比率
        /// <summary>エラーの割合</summary>
        private int _ErrorProportion;
        public int ErrorProportion
        {
            get
            {
                return _ErrorProportion;
            }
            set
            {
                if (_ErrorProportion == value)
                {
                    return;
                }
                _ErrorProportion = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region エラーのカウント数
        /// <summary>エラーのカウント数</summary>
        private int _ErrorCount;
        public int ErrorCount
        {
            get
            {
                return _ErrorCount;
            }
            set
            {
                if (_ErrorCount == value)
                {
                    return;
                }
                _ErrorCount = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 糸切れの時間
        /// <summary>糸切れの時間</summary>
        private TimeSpan _ThreadBreak;
        [XmlIgnore]
        public TimeSpan ThreadBreakTime
        {
            get
            {
                return _ThreadBreak;
            }
            set
            {
                if (_ThreadBreak == value)
                {
                    return;
                }
                _ThreadBreak = value;
                RaisePropertyChanged();
            }
        }
        [XmlAttribute("ThreadBreakTime", DataType = "duration"), DefaultValue("0:0:0")]
        public string XmlThreadBreakTime
        {
            get
            {
                return XmlConvert.ToString(_ThreadBreak);
            }
            set
            {
                _ThreadBreak = XmlConvert.ToTimeSpan(value);
            }
        }
        #endregion

        #region 糸切れの比率
        /// <summary>糸切れの割合</summary>
        private int _ThreadBreakProportion;
        /// <summary>
        /// A negative TotalTime makes this and the other three proportions negative, because the
        /// division keeps the sign.
        /// </summary>
        public int ThreadBreakProportion
        {
            get
            {
                return _ThreadBreakProportion;
            }
            set
            {
                if (_ThreadBreakProportion == value)
                {
                    return;
                }
                _ThreadBreakProportion = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 糸切れのカウント数
        /// <summary>糸切れのカウント数</summary>
        private int _ThreadBreakCount;
        public int ThreadBreakCount
        {
            get
            {
                return _ThreadBreakCount;
            }
            set
            {
                if (_ThreadBreakCount == value)
                {
                    return;
                }
                _ThreadBreakCount = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region 完了状態
        /// <summary>完了状態</summary>
        private bool _IsSuccessful;
        /// <summary>
        /// Neither ProportionCalc nor the demo data sets this, so it stays false unless a caller
        /// sets it.
        /// </summary>
        public bool IsSuccessful
        {
            get
            {
                return _IsSuccessful;
            }
            set
            {
                if (_IsSuccessful == value)
                {
                    return;
                }
                _IsSuccessful = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region エラーカウントのコレクション
        /// <summary>リポートエラーカウントのコレクション</summary>
        private ObservableCollection<ReportErrorCount> _ReportErrorCountList = new ObservableCollection<ReportErrorCount>();
        /// <summary>
        /// The list starts empty and non-null for every new Report. Replacing it raises a
        /// notification, but changes inside the list are reported only by the collection's own
        /// events.
        /// </summary>
        public ObservableCollection<ReportErrorCount> ReportErrorCountList
        {
            get
            {
                return _ReportErrorCountList;
            }
            set
            {
                if (_ReportErrorCountList == value)
                {
                    return;
                }
                _ReportErrorCountList = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region プロダクションデータの参照
        /// <summary>プロダクションデータの参照。</summary>
        public WorkInstruction ProductionData { get; set; }
        #endregion

        #region 比率・時間の計算用
        /// <summary>
        /// 比・時間の計算用
        /// </summary>
        public void ProportionCalc()
        {
            //--合計--//
            TotalTime = Time_FinishJob - Time_StartingJob;
            // With no time between start and finish, every proportion is 0.
            if (TotalTime == TimeSpan.Zero)
            {
                SewingProportion = 0;
                ArrangementsProportion = 0;
                ErrorProportion = 0;
                ThreadBreakProportion = 0;
                // Returning here also skips the divisions below, which with a zero divisor would
                // produce NaN or infinity as doubles before the int cast.
                return;
            }

            //--縫い時間--//
            SewingProportion = (int)((SewingTime.TotalMinutes / TotalTime.TotalMinutes) * 100);

            //--段取り時間--//
            ArrangementsProportion = (int)((ArrangementsTime.TotalMinutes / TotalTime.TotalMinutes) * 100);

            //--エラー時間--//
            ErrorProportion = (int)((ErrorTime.TotalMinutes / TotalTime.TotalMinutes) * 100);

            //--糸切れ時間--//
            ThreadBreakProportion = (int)((ThreadBreakTime.TotalMinutes / TotalTime.TotalMinutes) * 100);
        }
        #endregion

        #region Clone, DeepCopy
        /// <summary>
        /// Copies each value through the setters, so every assignment raises notifications on the
        /// new object before anyone can subscribe. ReportErrorCountList is assigned by reference,
        /// so the original and the copy share one list and edits to it show in both. ProductionData
        /// is not assigned and stays null in the copy. TotalTime and the proportions are copied as
        /// they are, not recomputed.
        /// </summary>
        public object Clone()
        {
            //Shallow copy in this sample
            return new Report
            {
                ArrangementsProportion = this.ArrangementsProportion,
                CompletionCount = this.CompletionCount,
                ArrangementsTime = this.ArrangementsTime,
                Date = this.Date,
                ErrorCount = this.ErrorCount,
                ErrorProportion = this.ErrorProportion,
                ErrorTime = this.ErrorTime,
                MachineName = this.MachineName,
                SewingProportion = this.SewingProportion,
                SewingTime = this.SewingTime,
                ThreadBreakCount = this.ThreadBreakCount,
                ThreadBreakProportion = this.ThreadBreakProportion,
                ThreadBreakTime = this.ThreadBreakTime,
                Time_FinishJob = this.Time_FinishJob,
                Time_StartingJob = this.Time_StartingJob,
                TotalTime = this.TotalTime,
                WorkInstructionCode = this.WorkInstructionCode,
                IsSuccessful = this.IsSuccessful,
                ReportErrorCountList = this.ReportErrorCountList,
                UserAccountName = this.UserAccountName,
            };
        }

        /// <summary>
        /// Deep copy using DataContractSerializer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(T target)
        {
            T result;
            // DeepCopy works on any T, not only Report, and relies wholly on
            // DataContractSerializer. T must be serializable by it or WriteObject throws, and that
            // exception propagates after the finally block closes the stream.
            DataContractSerializer b = new DataContractSerializer(typeof(T));
            MemoryStream mem = new MemoryStream();

            try
            {
                b.WriteObject(mem, target);
                // WriteObject leaves the position at the end of the written data, so reading
                // without rewinding would find nothing.
                mem.Position = 0;
                // The object read back is rebuilt from the serialized form, so it shares no
                // references with target. Members the serializer does not write come back with
                // default values.
                result = (T)b.ReadObject(mem);
            }
            finally
            {
                // This runs on success and on failure alike, so the stream is closed either way.
                mem.Close();
            }

            return result;
        }
        #endregion Clone, DeepCopy
    }
}
