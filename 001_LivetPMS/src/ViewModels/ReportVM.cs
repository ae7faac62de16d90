/*
 * Builds the report window's view model. It copies MainVM's shared report list into
 * ViewReportList, keeping only reports with a non-zero TotalTime. From that list it derives the
 * date-selection combobox entries, per-machine proportion charts, a daily sewing-proportion column
 * chart, a work or output OxyPlot chart and a per-machine hourly timeline. MainVM owns
 * MainReportList; a PropertyChanged on that list, Initialize and the UI commands all rebuild these
 * views on MainVM's dispatcher. InitializeDateGroup has to run before the chart and timeline
 * builders, because they read the date properties it sets. Deleting rows removes them from
 * MainVM's list and serializes that list, and CloseWindow hands the window state back to MainVM.
 */
using LivetPMS.Properties;
using LivetPMS.Models;
using LivetPMS.Views;
using Livet;
using System.ComponentModel;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using System.Collections.ObjectModel;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Media;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;
using LivetPMS.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace LivetPMS.ViewModels
{
    public partial class ReportVM : Livet.ViewModel
    {
        #region Properties

        public bool NeedHideOwner { get; set; }


        #region Command

        public ICommand Loaded { get; private set; }
        public ICommand Closing { get; private set; }

        #endregion


        /// <summary>
        /// Chooses what CreateOxyPlotPie draws. work builds the stacked time-per-category chart;
        /// output hands over to CreateViewOxyPlotOutputDate, which draws a line of daily completion
        /// counts.
        /// </summary>
        public enum GraphModeEnum
        {
            work, // 仕事割合
            output // 出力
        }

        #region variable

        #region Window/User Control

        /// <summary>
        /// Set by ExecuteLoadedCommand from the Loaded command parameter. It stays null until then,
        /// so FlyoutOpenCommand does nothing before the view has loaded.
        /// </summary>
        private LivetPMS.Views.frmReport ViewInstance = null;
        /// <summary>
        /// Source of MainReportList, MainReportMachineTickList, the dispatcher and the
        /// report-window flag. Only the constructor taking a MainVM sets it, so every method here
        /// that reads mainVM depends on that constructor having been used.
        /// </summary>
        private MainVM mainVM = null;

        #endregion

        #region data list

        /// <summary>
        /// Reports with a non-zero TotalTime that the window shows; every chart, timeline and
        /// combobox builder reads from it. It is created on DispatcherHelper.UIDispatcher, so Livet
        /// raises its change notifications on the UI thread.
        /// </summary>
        private DispatcherCollection<Report> _ViewReportList = new DispatcherCollection<Report>(DispatcherHelper.UIDispatcher);
        /// <summary>
        /// Rows currently selected in the grid. DeleteReportItemCommand is enabled only while this
        /// is non-empty and ViewReport is also set.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Report> _SelectedViewReportList = new System.Collections.ObjectModel.ObservableCollection<Report>();
        private Report _ViewReport;
        /// <summary>
        /// Four label and percentage pairs, filled by chartUpdate. ExecuteLoadedCommand makes this
        /// collection the data context of the view's ChartWorkInstructionRate.
        /// </summary>
        private ObservableCollection<KeyValuePair<string, double>> _ChartItems = new ObservableCollection<KeyValuePair<string, double>>();
        /// <summary>
        /// One ViewChart per machine, each holding summed proportions; CreateViewChartList rebuilds
        /// it.
        /// </summary>
        private ObservableCollection<ViewChart> _ViewChartList = new ObservableCollection<ViewChart>();
        /// <summary>
        /// Hour by default. Selects whether the stacked time columns sum TotalHours or
        /// TotalMinutes.
        /// </summary>
        private GraphUnitTimeEnum _GraphUnitTimePriority = GraphUnitTimeEnum.Hour;

        #endregion

        #region buttons

        #endregion


        #region ComboBoxSource

        /// <summary>
        /// Entries for the day, week or month combobox, built by CreateDateSelectionConboBoxList
        /// from ViewReportList.
        /// </summary>
        private ObservableCollection<DateSource> _DateSelectionList = new ObservableCollection<DateSource>();

        /// <summary>
        /// Starts as a non-null empty DateSource. CreateOxyPlotPie filters by dtGraphViewDate
        /// instead of by this entry while this, or its ShowItemLabel, is null.
        /// </summary>
        private DateSource _DateSelection = new DateSource();

        #endregion

        /// <summary>
        /// Non-null only while CreateOxyPlotPie is building the work chart. A second call during
        /// that time cancels it and returns without drawing, and the finally block there disposes
        /// and clears it.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        /// <summary>
        /// Column chart of summed SewingProportion per day. CreateViewChartDateTarget replaces it
        /// wholesale.
        /// </summary>
        private PlotModel _PlotModelDateTarget; // チャートの格納場所
        /// <summary>
        /// The main chart: either the stacked work chart or the daily output line, depending on
        /// GraphModePriority.
        /// </summary>
        private PlotModel _PlotModelWorkStatus;

        /// <summary>
        /// Reset to an empty ViewChart by both date-based chart builders.
        /// </summary>
        private ViewChart _viewChartDateTarget;

        /// <summary>
        /// Size of one timeline unit; 50 until the view changes it through cntTimeLineUnitSize.
        /// </summary>
        private double _cntTimeLineUnitSize = 50;

        /// <summary>
        /// Grouping (machine, operator or production order), combobox period (day, week or month)
        /// and chart mode. Their public setters raise change notification, and the chart builders
        /// read them afresh on each rebuild.
        /// </summary>
        private GraphReferenceEnum _GraphReferencePriority;
        private GraphUnitDateEnum _GraphUnitDatePriority;
        private GraphModeEnum _GraphModePriority;

        /// <summary>
        /// Inclusive range applied by ResetViewReportList and CreateViewChartList.
        /// InitializeDateGroup sets it to the earliest and latest report dates.
        /// </summary>
        private DateTime _dtStartDate;
        private DateTime _dtEndDate;
        private DateTime _dtGraphViewDate; // 表示設定を行うためのグラフで確認するための日にち
        private DateTime _dtTimelineDate; // タイムラインで確認するための日にち

        /// <summary>
        /// Scroll range of the timeline. InitializeDateGroup sets whole-hour bounds, and
        /// CreateViewTimeLineList widens the range to the data on 15-minute boundaries.
        /// </summary>
        private DateTime _dtTimelineStartDate;
        private DateTime _dtTimelineEndDate;

        /// <summary>
        /// One ViewTimeLine per machine that has tasks on dtTimelineDate.
        /// </summary>
        private ObservableCollection<ViewTimeLine> _ViewTimeLineList = new ObservableCollection<ViewTimeLine>();

        /// <summary>
        /// The initial visibility of the pie and timeline panels comes from the user settings, and
        /// the property setters write changes back to Settings.Default.
        /// </summary>
        private bool _IsViewChartPie = Settings.Default.SettingReportVM_IsViewChartPie;
        private bool _IsViewChartTimeLine = Settings.Default.SettingReportVM_IsViewChartTimeLine;
        #endregion


        #region Constructor

        /// <summary>
        /// Leaves mainVM, LoadedCommand and the date values unset. Methods that read mainVM need
        /// the constructor below.
        /// </summary>
        public ReportVM()
        {
        }

        /// <summary>
        /// Registers itself on MainVM and wires LoadedCommand. It then fills ViewReportList from
        /// MainVM's reports and builds the date combobox.
        /// </summary>
        public ReportVM(MainVM mv)
        {
            mainVM = mv;

            // MainVM keeps this reference until CloseWindow clears it.
            mainVM.ViewModelReport = this;

            LoadedCommand = new DelegateCommand<object>(ExecuteLoadedCommand);

            // ViewReportList is still empty at this point, so this call only clears
            // ViewTimeLineList and returns early.
            CreateViewTimeLineList();
            // From here on, any PropertyChanged on MainReportList rebuilds the view through
            // ReportEventChanged.
            mainVM.MainReportList.PropertyChanged += ReportEventChanged;

            ViewReportList.Clear();
            foreach (var item in mainVM.MainReportList)
            {
                // Reports with a zero TotalTime are never shown. No date filter applies yet,
                // because the date range has not been initialized.
                if (item.TotalTime != TimeSpan.Zero)
                {
                    ViewReportList.Add(item);
                }
            }
            // Runs before InitializeDateGroup, so dtGraphViewDate still holds its default value.
            // Only an entry whose baseDate equals that default could become DateSelection here.
            CreateDateSelectionConboBoxList();
        }

        private void ViewReportEventChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles any property change of MainReportList. Task.Run followed by the dispatcher's
        /// Invoke moves the rebuild onto MainVM's dispatcher thread, so it does not run inline
        /// inside the event that raised it.
        /// </summary>
        private void ReportEventChanged(object sender, PropertyChangedEventArgs e)
        {
            Task.Run(() =>
            {
                mainVM.dispatcher.Invoke(new Action(() =>
                {
                    // Order matters here. The list is refiltered with the current date range
                    // first, then InitializeDateGroup resets the dates from the filtered list, and
                    // the pie and timeline read those new dates.
                    ResetViewReportList();
                    InitializeDateGroup(ViewReportList);
                    CreateOxyPlotPie();
                    CreateViewTimeLineList();
                }));
            });
        }
        #endregion


        #region Call Function

        /// <summary>
        /// Full rebuild with no date filter: reloads every non-zero report, resets the dates from
        /// them and redraws all charts and the timeline. The method returns before that work runs,
        /// because it is queued through Task.Run onto MainVM's dispatcher.
        /// </summary>
        public void Initialize()
        {
            Task.Run(() =>
            {
                mainVM.dispatcher.Invoke(new Action(() =>
                {
                    // CloseWindow sets this flag back to true.
                    mainVM.IsShowReportWindow = false;
                    ViewReportList.Clear();
                    foreach (var item in mainVM.MainReportList)
                    {
                        if (item.TotalTime != TimeSpan.Zero)
                        {
                            ViewReportList.Add(item);
                        }
                    }
                    // Dates have to be set before the builders below, which read dtStartDate,
                    // dtEndDate, dtGraphViewDate and dtTimelineDate.
                    InitializeDateGroup(ViewReportList);
                    CreateViewChartList();
                    CreateViewChartDateTarget();
                    CreateOxyPlotPie();
                    CreateViewTimeLineList();
                }));
            });
        }


        /// <summary>
        /// Derives every date property from the given list. The latest report date becomes the
        /// timeline day, the graph day and the end of the range; the earliest becomes the start of
        /// the range. The timeline bounds are the whole hours around that latest timestamp, so
        /// 14:20 gives 14:00 to 15:00. An empty list falls back to the current time.
        /// </summary>
        public void InitializeDateGroup(DispatcherCollection<Report> DataList)
        {
            if (DataList.Count != 0)
            {
                // Two sorted copies put the newest report at sortLst[0] and the oldest at
                // sortLst2[0].
                var sortLst = new ObservableCollection<Report>(from n in DataList orderby n.Date descending select n);
                var sortLst2 = new ObservableCollection<Report>(from n in DataList orderby n.Date ascending select n);
                dtTimelineDate = sortLst[0].Date;
                dtGraphViewDate = sortLst[0].Date;

                // If the latest report falls exactly on the hour, RoundDown and RoundUp return the
                // same instant. The timeline range is then empty until CreateViewTimeLineList
                // widens it.
                dtTimelineStartDate = RoundDown(dtTimelineDate, (TimeSpan.FromMinutes(60)));
                dtTimelineEndDate = RoundUp(dtTimelineDate, (TimeSpan.FromMinutes(60)));

                dtEndDate = sortLst[0].Date;
                dtStartDate = sortLst2[0].Date;
            }
            else
            {
                // With no reports, the timeline shows the hour around now and both ends of the
                // range collapse to today at midnight.
                dtTimelineDate = System.DateTime.Now;
                dtGraphViewDate = System.DateTime.Now;

                dtTimelineStartDate = RoundDown(DateTime.Now, (TimeSpan.FromMinutes(60)));
                dtTimelineEndDate = RoundUp(DateTime.Now, (TimeSpan.FromMinutes(60)));

                dtStartDate = DateTime.Now.Date;
                dtEndDate = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Floors input to a multiple of interval, counted in ticks from DateTime.MinValue, and
        /// keeps Kind. Adding one interval before dividing and subtracting it after gives the
        /// ordinary floor for non-negative ticks. With 60 minutes, 10:20 yields 10:00 and 10:00
        /// stays 10:00. A one-day interval gives midnight, the same result as .Date.
        /// </summary>
        static DateTime RoundDown(DateTime input, TimeSpan interval)
        {
            return new DateTime(((input.Ticks + interval.Ticks) / interval.Ticks - 1) * interval.Ticks, input.Kind);
        }

        /// <summary>
        /// Ceiling counterpart of RoundDown: adding interval minus one tick before the integer
        /// division rounds any remainder up. With 60 minutes, 10:20 yields 11:00 and 10:00 stays
        /// 10:00; with 15 minutes, 17:05 yields 17:15.
        /// </summary>
        static DateTime RoundUp(DateTime input, TimeSpan interval)
        {
            return new DateTime((input.Ticks + interval.Ticks - 1) / interval.Ticks * interval.Ticks, input.Kind);
        }

        #endregion



        #region UI Event

        #region Loaded

        public ICommand LoadedCommand { get; private set; }

        /// <summary>
        /// The parameter is cast to frmReport, so an object of any other type throws
        /// InvalidCastException.
        /// </summary>
        private void ExecuteLoadedCommand(object x)
        {
            // A null parameter is ignored and ViewInstance stays null.
            if (x != null)
            {
                ViewInstance = (LivetPMS.Views.frmReport)x;
                // Gives the proportion chart its data context. chartUpdate later refills
                // ChartItems in place, so this binding keeps pointing at live data.
                ViewInstance.ChartWorkInstructionRate.DataContext = ChartItems;
            }
        }

        #endregion


        #region MahApps System Contorols ButtonClickEvent

        /// <summary>
        /// Builds a new command on every get. The command opens the flyout only once ViewInstance
        /// has been set by the Loaded command.
        /// </summary>
        public ViewModelCommand FlyoutOpenCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    if (ViewInstance != null)
                    {
                        ViewInstance.MahAppFlyout.IsOpen = true;
                    }
                }
               );
            }
        }


        /// <summary>
        /// Redraws the main chart after the grouping choice changes; the report list and dates are
        /// left as they are.
        /// </summary>
        public ViewModelCommand GraphReferencePriorityChangeCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    CreateOxyPlotPie();
                }
               );
            }
        }

        /// <summary>
        /// After the date range changes, refilters ViewReportList, which also rebuilds the machine
        /// charts when the list was non-empty. It then redraws the main chart and rebuilds the
        /// combobox from the refiltered list.
        /// </summary>
        public ViewModelCommand ReportDateChangedCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    ResetViewReportList();
                    CreateOxyPlotPie();
                    CreateDateSelectionConboBoxList();
                }
               );
            }
        }

        /// <summary>
        /// Rebuilds the timeline for the newly chosen dtTimelineDate from the current
        /// ViewReportList.
        /// </summary>
        public ViewModelCommand TimeLineDateChangedCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    CreateViewTimeLineList();
                }
               );
            }
        }
        #endregion


        #region Report ExportCommand

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        private ViewModelCommand _ExportCommand;

        public ViewModelCommand ExportCommand
        {
            get
            {
                if (_ExportCommand == null)
                {
                    _ExportCommand = new ViewModelCommand(ReportDataExport);
                }
                return _ExportCommand;
            }
        }

        /// <summary>
        /// Asks for a target file with a Windows Forms SaveFileDialog, proposing a name built from
        /// the current time as yyyy-MMdd.xlsx. The chosen path goes to excel_OutPutEx; cancelling
        /// the dialog writes nothing.
        /// </summary>
        private void ReportDataExport()
        {
            SaveFileDialog exportDlg = new SaveFileDialog();
            exportDlg.FileName = System.DateTime.Now.ToString("yyyy-MMdd") + ".xlsx";
            // Filter order is xlsx, xls, htm, csv. FileName carries whichever extension the user
            // picks.
            exportDlg.Filter = "Excel book|*.xlsx|Excel 97-2003|*.xls" + "|HTML|*.htm|CSV|*.csv";
            exportDlg.Title = Resources.DialogMessage_SaveFile;
            exportDlg.RestoreDirectory = true;
            // OverwritePrompt asks before replacing an existing file, and CheckPathExists rejects
            // a folder that does not exist.
            exportDlg.OverwritePrompt = true;
            exportDlg.CheckPathExists = true;

            if (exportDlg.ShowDialog() == DialogResult.OK)
            {
                excel_OutPutEx(exportDlg.FileName);
            }
        }

        #endregion

        #region DataGrid ErrorCell DoubleClick

        /// <summary>
        /// Lazy backing field. The command pairs the execute handler with
        /// CanExecuteErrorCellDoubleClick.
        /// </summary>
        public DelegateCommand<object> _ErrorCellDoubleClickCommand;

        public DelegateCommand<object> ErrorCellDoubleClickCommand
        {
            get
            {
                if (_ErrorCellDoubleClickCommand == null)
                {
                    _ErrorCellDoubleClickCommand = new DelegateCommand<object>(ExecuteErrorCellDoubleClick, CanExecuteErrorCellDoubleClick);
                }
                return _ErrorCellDoubleClickCommand;
            }
        }

        /// <summary>
        /// Enables the double-click only for a Report with a non-zero ErrorCount. A null parameter
        /// gives false; a parameter of another type makes the cast throw InvalidCastException.
        /// </summary>
        private bool CanExecuteErrorCellDoubleClick(object parameter)
        {
            if (parameter == null) return false;

            Report tempReport = (Report)parameter;
            if (tempReport == null) return false;

            return (tempReport.ErrorCount != 0);
        }

        /// <summary>
        /// Shows an error dialog when the parameter is null. Otherwise it raises a
        /// TransitionMessage keyed ErrorCellDoubleClickCommand, carrying a new ReportErrorVM with
        /// that report's ReportErrorCountList, for the view's messaging action to pick up.
        /// </summary>
        private void ExecuteErrorCellDoubleClick(object parameter)
        {
            Report tempReport = (Report)parameter;

            if (tempReport == null)
            {
                MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Error, Resources.MessageBox_Msg_InvalidData, SoundPlay.Hand);
                return;
            }

            Messenger.Raise(new TransitionMessage(new ReportErrorVM { ViewReportError = tempReport.ReportErrorCountList }, "ErrorCellDoubleClickCommand"));
            return;
        }

        #endregion DataGrid ErrorCell DoubleClick


        #region  DataGrid Context Delete

        #region delete context

        /// <summary>
        /// Created once. Its can-execute lambda needs a non-empty selection and a current
        /// ViewReport, and the setters of both properties call RaiseCanExecuteChanged so the button
        /// state follows them.
        /// </summary>
        private ViewModelCommand _DeleteReportItemCommand;

        public ViewModelCommand DeleteReportItemCommand
        {
            get
            {
                if (_DeleteReportItemCommand == null)
                {
                    _DeleteReportItemCommand = new ViewModelCommand(ExecuteDeleteReportItem, () =>
                    {
                        if (SelectedViewReportList.Count == 0)
                            return false;
                        if (ViewReport == null)
                            return false;
                        return true;
                    });
                }
                return _DeleteReportItemCommand;
            }
        }

        /// <summary>
        /// Checks the selection only; the command built above uses its own lambda instead.
        /// </summary>
        private bool CanExecuteDeleteReportItem()
        {
            return SelectedViewReportList.Count != 0;
        }

        /// <summary>
        /// Asks for confirmation, then removes each selected report from MainVM's list, rebuilds
        /// the window and saves the whole remaining list. Answering no, or having an empty
        /// selection, changes nothing.
        /// </summary>
        private void ExecuteDeleteReportItem()
        {

            if (SelectedViewReportList.Count != 0)
            {
                var dialogresult = MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DeleteChoiceItem,
                                                                             MessageDialogStyle.AffirmativeAndNegative, new MetroDialogSettings()
                                                                             {
                                                                                 AffirmativeButtonText = Resources.MessageBox_Button_Yes,
                                                                                 NegativeButtonText = Resources.MessageBox_Button_No,
                                                                                 AnimateHide = true,
                                                                                 AnimateShow = true,
                                                                                 ColorScheme = MetroDialogColorScheme.Theme
                                                                             },
                                                                             SoundPlay.Asterisk);

                if (dialogresult == MessageDialogResult.Affirmative)
                {
                    // The selection is copied first, so the removal loop iterates a fixed list
                    // rather than the bound SelectedViewReportList while removals may change it.
                    ObservableCollection<Report> willDeleteList = new ObservableCollection<Report>();

                    foreach (Report item in SelectedViewReportList)
                    {
                        willDeleteList.Add(item);
                    }

                    foreach (Report item in willDeleteList)
                    {
                        mainVM.MainReportList.Remove(item);
                    }
                    // Initialize only queues the rebuild, so the serialization below does not wait
                    // for the views to refresh. It saves MainReportList, which has already been
                    // updated.
                    Initialize();
                    // Writes the remaining reports through SerializeClass under the
                    // CodeSerialAndDeserial.AllReportDatas key.
                    SerializeClass.Serialize(CodeSerialAndDeserial.AllReportDatas, mainVM.MainReportList);
                }
            }
        }
        #endregion

        #endregion DataGrid Context Delete

        #endregion

        #region Binding property

        #region chart

        /// <summary>
        /// The setter swaps the collection only when a different instance is assigned. chartUpdate
        /// changes the existing instance, which the view's data context keeps referencing.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, double>> ChartItems
        {
            get { return _ChartItems; }

            set
            {
                if (_ChartItems == value)
                    return;
                _ChartItems = value;
                RaisePropertyChanged("ChartItems");
            }
        }

        /// <summary>
        /// Each setter in this region returns early on an equal value, so assigning the same value
        /// raises no change notification.
        /// </summary>
        public ObservableCollection<ViewChart> ViewChartList
        {
            get
            {
                return _ViewChartList;
            }

            set
            {
                if (_ViewChartList == value)
                    return;
                _ViewChartList = value;
                RaisePropertyChanged("ViewChartList");
            }
        }

        /// <summary>
        /// Replaced with a fresh ViewChart each time a date-based chart is built.
        /// </summary>
        public ViewChart viewChartDateTarget
        {
            get
            {
                return _viewChartDateTarget;
            }

            set
            {
                if (_viewChartDateTarget == value)
                    return;
                _viewChartDateTarget = value;
                RaisePropertyChanged("viewChartDateTarget");
            }
        }

        /// <summary>
        /// CreateViewChartDateTarget assigns a new PlotModel here and then invalidates it.
        /// </summary>
        public PlotModel PlotModelDateTarget
        {
            get
            {
                return _PlotModelDateTarget;
            }

            set
            {
                if (_PlotModelDateTarget == value)
                    return;
                _PlotModelDateTarget = value;
                RaisePropertyChanged("PlotModelDateTarget");
            }
        }

        /// <summary>
        /// Reassigned at the start of each work build and each output build, so the view rebinds to
        /// the new model.
        /// </summary>
        public PlotModel PlotModelWorkStatus
        {
            get
            {
                return _PlotModelWorkStatus;
            }

            set
            {
                if (_PlotModelWorkStatus == value)
                    return;
                _PlotModelWorkStatus = value;
                RaisePropertyChanged("PlotModelWorkStatus");
            }
        }

        /// <summary>
        /// Read by CreateOxyPlotPie and both series builders to decide which Report field groups
        /// the columns. Changing it alone does not redraw; GraphReferencePriorityChangeCommand
        /// does.
        /// </summary>
        public GraphReferenceEnum GraphReferencePriority
        {
            get { return _GraphReferencePriority; }

            set
            {
                if (_GraphReferencePriority == value) return;

                _GraphReferencePriority = value;
                RaisePropertyChanged("GraphReferencePriority");
            }
        }

        public GraphUnitTimeEnum GraphUnitTimePriority
        {
            get { return _GraphUnitTimePriority; }

            set
            {
                if (_GraphUnitTimePriority == value) return;

                _GraphUnitTimePriority = value;
                RaisePropertyChanged("GraphUnitTimePriority");
            }
        }

        /// <summary>
        /// Controls how CreateDateSelectionConboBoxList groups the combobox entries and how
        /// CreateOxyPlotPie filters by the selected entry.
        /// </summary>
        public GraphUnitDateEnum GraphUnitDatePriority
        {
            get { return _GraphUnitDatePriority; }

            set
            {
                if (_GraphUnitDatePriority == value) return;

                _GraphUnitDatePriority = value;
                RaisePropertyChanged("GraphUnitDatePriority");
            }
        }

        /// <summary>
        /// Only CreateOxyPlotPie branches on this value.
        /// </summary>
        public GraphModeEnum GraphModePriority
        {
            get { return _GraphModePriority; }

            set
            {
                if (_GraphModePriority == value) return;

                _GraphModePriority = value;
                RaisePropertyChanged("GraphModePriority");
            }
        }

        public ObservableCollection<DateSource> DateSelectionList
        {
            get
            {
                return _DateSelectionList;
            }

            set
            {
                if (_DateSelectionList == value)
                    return;

                _DateSelectionList = value;
                RaisePropertyChanged("DateSelectionList");
            }
        }

        /// <summary>
        /// CreateDateSelectionConboBoxList sets this to the entry that covers dtGraphViewDate, and
        /// CreateOxyPlotPie copies its baseDate back into dtGraphViewDate.
        /// </summary>
        public DateSource DateSelection
        {
            get
            {
                return _DateSelection;
            }

            set
            {
                if (_DateSelection == value)
                    return;

                _DateSelection = value;
                RaisePropertyChanged("DateSelection");
            }
        }

        /// <summary>
        /// ResetViewReportList compares these bounds as full timestamps, while CreateViewChartList
        /// compares them as calendar days.
        /// </summary>
        public DateTime dtStartDate
        {
            get
            {
                return _dtStartDate;
            }

            set
            {
                if (_dtStartDate == value) return;

                _dtStartDate = value;
                RaisePropertyChanged("dtStartDate");
            }
        }

        public DateTime dtEndDate
        {
            get
            {
                return _dtEndDate;
            }

            set
            {
                if (_dtEndDate == value) return;

                _dtEndDate = value;
                RaisePropertyChanged("dtEndDate");
            }
        }

        /// <summary>
        /// The date the work chart falls back to when no combobox entry is usable. It is compared
        /// for exact equality with Report.Date.
        /// </summary>
        public DateTime dtGraphViewDate
        {
            get
            {
                return _dtGraphViewDate;
            }

            set
            {
                if (_dtGraphViewDate == value) return;

                _dtGraphViewDate = value;
                RaisePropertyChanged("dtGraphViewDate");
            }
        }

        /// <summary>
        /// CreateViewTimeLineList uses only the calendar day of this value, and
        /// TimeLineDateChangedCommand redraws after it changes.
        /// </summary>
        public DateTime dtTimelineDate
        {
            get
            {
                return _dtTimelineDate;
            }

            set
            {
                if (_dtTimelineDate == value) return;

                _dtTimelineDate = value;
                RaisePropertyChanged("dtTimelineDate");
            }
        }
        #endregion

        #region timeline表示単位

        /// <summary> 

        /// タイムラインタイムバーの大きさ
        /// </summary> 
        public DateTime dtTimelineStartDate
        {
            get { return _dtTimelineStartDate; }
            set
            {
                if (_dtTimelineStartDate == value) return;

                _dtTimelineStartDate = value;
                RaisePropertyChanged("dtTimelineStartDate");
            }
        }

        /// <summary> 

        /// タイムタイムバーの大きさ
        /// </summary> 
        public DateTime dtTimelineEndDate
        {
            get { return _dtTimelineEndDate; }
            set
            {
                if (_dtTimelineEndDate == value) return;

                _dtTimelineEndDate = value;
                RaisePropertyChanged("dtTimelineEndDate");
            }
        }

        /// <summary> 

        /// タイムライン単位の大きさ
        /// </summary> 
        public double cntTimeLineUnitSize
        {
            get { return _cntTimeLineUnitSize; }
            set
            {
                if (_cntTimeLineUnitSize == value) return;

                _cntTimeLineUnitSize = value;
                RaisePropertyChanged("cntTimeLineUnitSize");
            }
        }

        /// <summary>
        /// Cleared and refilled in place by CreateViewTimeLineList.
        /// </summary>
        public ObservableCollection<ViewTimeLine> ViewTimeLineList
        {
            get { return _ViewTimeLineList; }
            set
            {
                if (_ViewTimeLineList == value) { return; }

                _ViewTimeLineList = value;
                RaisePropertyChanged("ViewTimeLineList");
            }
        }

        /// <summary>
        /// Writes each change into Settings.Default, the same source the field was initialized
        /// from.
        /// </summary>
        public bool IsViewChartPie
        {
            get { return _IsViewChartPie; }
            set
            {
                if (_IsViewChartPie == value) return;

                _IsViewChartPie = value;
                Settings.Default.SettingReportVM_IsViewChartPie = _IsViewChartPie;
                RaisePropertyChanged("IsViewChartPie");
            }
        }
        /// <summary>
        /// Same pattern as IsViewChartPie, for the timeline panel's visibility.
        /// </summary>
        public bool IsViewChartTimeLine
        {
            get { return _IsViewChartTimeLine; }
            set
            {
                if (_IsViewChartTimeLine == value) return;

                _IsViewChartTimeLine = value;
                Settings.Default.SettingReportVM_IsViewChartTimeLine = _IsViewChartTimeLine;
                RaisePropertyChanged("IsViewChartTimeLine");
            }
        }
        #endregion



        #endregion

        #region data list

        /// <summary>
        /// Replacing the instance raises ViewReportList, but the builders mostly change the
        /// existing instance through Clear and Add.
        /// </summary>
        public DispatcherCollection<Report> ViewReportList
        {
            get
            {
                return _ViewReportList;
            }

            set
            {
                if (_ViewReportList == value)
                    return;

                _ViewReportList = value;
                RaisePropertyChanged("ViewReportList");
            }
        }



        /// <summary>
        /// Current grid row. It is also part of the delete command's enable condition, so the
        /// setter asks the command to re-evaluate.
        /// </summary>
        public Report ViewReport
        {
            get
            {
                return _ViewReport;
            }

            set
            {
                if (_ViewReport == value)
                    return;

                _ViewReport = value;
                RaisePropertyChanged("ViewReport");

                DeleteReportItemCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Also re-evaluates the delete command, because its enable condition reads this
        /// collection's Count.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Report> SelectedViewReportList
        {
            get
            {
                return _SelectedViewReportList;
            }

            set
            {
                if (_SelectedViewReportList == value)
                    return;

                _SelectedViewReportList = value;
                RaisePropertyChanged("SelectedViewReportList");

                DeleteReportItemCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion
        #endregion

        #region Join Function

        /// <summary>
        /// Refilters MainVM's reports into ViewReportList by the inclusive range dtStartDate to
        /// dtEndDate and by a non-zero TotalTime. An empty list is only filled. A non-empty list is
        /// cleared, refilled and followed by rebuilding ViewChartList and the date-target chart,
        /// which the empty branch does not do.
        /// </summary>
        public void ResetViewReportList()
        {
            if (ViewReportList.Count == 0)
            {
                foreach (var item in mainVM.MainReportList)
                {
                    // Uses the full timestamps, so with dtEndDate at midnight, a report later on
                    // that same day falls outside the range.
                    if (item.Date >= dtStartDate && item.Date <= dtEndDate)
                    {
                        if (item.TotalTime != TimeSpan.Zero)
                        {
                            ViewReportList.Add(item);
                        }
                    }
                }
            }
            else
            {
                ViewReportList.Clear();
                foreach (var item in mainVM.MainReportList)
                {
                    if (item.Date >= dtStartDate && item.Date <= dtEndDate)
                    {
                        if (item.TotalTime != TimeSpan.Zero)
                        {
                            ViewReportList.Add(item);
                        }
                    }
                }
                CreateViewChartList();
                CreateViewChartDateTarget();
            }
        }


        #region create Timeline
        /// <summary> 

        /// timelineコンボボックスで選択した日付に該当するデータを取得してタイムラインデータを作成する
        /// </summary> 
        public void CreateViewTimeLineList()
        {
            // Builds one ViewTimeLine per machine that has tasks on dtTimelineDate, holding its
            // tasks in alternating colours, its status spans from MainReportMachineTickList, and
            // hourly header cells. It then sets the scroll range from the earliest and latest
            // times seen. The list is cleared first, so an empty ViewReportList leaves it empty
            // and leaves the scroll range untouched.
            ViewTimeLineList.Clear();
            DispatcherCollection<Report> tempReportList = this.ViewReportList;
            if (tempReportList.Count == 0)
            {
                return;
            }
            // Midnight of the chosen day. Only reports whose job starts on this calendar day are
            // drawn.
            DateTime standard = new DateTime(dtTimelineDate.Year, dtTimelineDate.Month, dtTimelineDate.Day); // 始時間を取得
            // Both values start at the extremes so the first time seen replaces them. If they are
            // still at the extremes at the end, the scroll range is left as it was.
            DateTime EarliestMasterTime = DateTime.MaxValue; // すべてのデータの最初時間を記録するため
            DateTime LatestMasterTime = DateTime.MinValue; // すべてのデータの最新時間を記録するため
            foreach (var item in tempReportList)
            {
                // A machine that already has a row is skipped, so each machine is processed once
                // it has produced a row.
                bool tempIsExist = true;
                foreach (var item2 in ViewTimeLineList)
                {
                    if (item2.MachineName == item.MachineName)
                    {
                        tempIsExist = false;
                        break;
                    }
                }
                if (tempIsExist)
                {
                    var temp = new ViewTimeLine { MachineName = item.MachineName};
                    var tempJudge = false;
                    int cnt = 0;
                    // The configured timeline start time on the chosen day. Tasks and statuses
                    // that straddle it are clipped to start there.
                    var extractTime = new DateTime(dtTimelineDate.Year, dtTimelineDate.Month, dtTimelineDate.Day,
                        Settings.Default.SettingReportTimelineStart.Hour, Settings.Default.SettingReportTimelineStart.Minute, Settings.Default.SettingReportTimelineStart.Second); // 始時間を取得
                    foreach (Report item2 in tempReportList)
                    {
                        
                        if (temp.MachineName == item2.MachineName)
                        {
                            if (standard.Date == item2.Time_StartingJob.Date)
                            {
                                if (standard.Year == item2.Time_StartingJob.Year)
                                {
                                    // Compares minute of day, so a task whose start and finish
                                    // fall in the same minute, such as 09:15:10 to 09:15:50, is
                                    // left out.
                                    if ((item2.Time_StartingJob.Minute + item2.Time_StartingJob.Hour * 60) !=
                                    (item2.Time_FinishJob.Minute + item2.Time_FinishJob.Hour * 60))
                                    {
                                        Brush tempBrush = new SolidColorBrush(Colors.Transparent);
                                        // cnt counts the tasks already added for this machine, so
                                        // consecutive tasks alternate between AccentColorBrush4
                                        // and AccentColorBrush2.
                                        if (cnt % 2 == 0)
                                        {
                                            tempBrush = System.Windows.Application.Current.FindResource("AccentColorBrush4") as Brush;
                                        }
                                        else
                                        {
                                            tempBrush = System.Windows.Application.Current.FindResource("AccentColorBrush2") as Brush;
                                        }

                                        // ViewStartTime and ViewEndTime keep the real job times,
                                        // while StartTime may be clipped below.
                                        TimeLineTask temp2 = new TimeLineTask
                                        {
                                            ViewStartTime = item2.Time_StartingJob,
                                            ViewEndTime = item2.Time_FinishJob,
                                            StartTime = item2.Time_StartingJob,
                                            EndTime = item2.Time_FinishJob,
                                            Name = item2.WorkInstructionCode,
                                            TimelineViewExpanded = true,
                                            Background = tempBrush
                                        };

                                        // With the start setting on, a task that ends at or before
                                        // extractTime is dropped; with it off, only clipping
                                        // applies. With extractTime 08:00, a task from 07:30 to
                                        // 09:00 becomes 08:00 to 09:00 either way. A task from
                                        // 06:00 to 07:45 is dropped with the setting on and kept
                                        // unchanged with it off.
                                        if (Settings.Default.SettingReportTimelineStartBool == true)
                                        {
                                            if ((Settings.Default.SettingReportTimelineStartBool == true) && (temp2.EndTime > extractTime))
                                            {
                                                if ((temp2.EndTime > extractTime) && (temp2.StartTime < extractTime))
                                                {
                                                    temp2.StartTime = extractTime;
                                                }
                                            }
                                            else
                                            {
                                                continue; // 存在しないのを防ぐ
                                            }
                                        }
                                        else
                                        {
                                            if ((temp2.EndTime > extractTime) && (temp2.StartTime < extractTime))
                                            {
                                                temp2.StartTime = extractTime;
                                            }
                                        }

                                        temp.TimeLineTaskData.Add(temp2);
                                        // Records that this machine has at least one task, which
                                        // makes it eligible for a row.
                                        tempJudge = true;

                                        // タイムラインの開始時間を送る
                                        if (item2.Time_StartingJob < EarliestMasterTime)
                                        {
                                            // Tracks the unclipped job times, so with the start
                                            // setting off, a clipped task can still pull the
                                            // scroll range earlier than extractTime.
                                            EarliestMasterTime = item2.Time_StartingJob;
                                        }

                                        if (item2.Time_FinishJob > LatestMasterTime)
                                        {
                                            LatestMasterTime = item2.Time_FinishJob;
                                        }
                                        cnt++;
                                    }
                                }
                            }
                        }
                    }

                    if (tempJudge) // 表示するデータがある場合だけ
                    {
                        #region Stetus加工

                        // 初期化
                        if (mainVM.MainReportMachineTickList != null)
                        {
                            // Removes null entries, and entries without a MachineName, from
                            // MainVM's shared tick list in place. Stepping i back after RemoveAt
                            // stops the following element from being skipped.
                            for (int i = 0; i < mainVM.MainReportMachineTickList.Count; i++)
                            {
                                if (mainVM.MainReportMachineTickList[i] == null)
                                {
                                    mainVM.MainReportMachineTickList.RemoveAt(i);
                                    i--;
                                    continue;
                                }
                                if (mainVM.MainReportMachineTickList[i].MachineName == null)
                                {
                                    mainVM.MainReportMachineTickList.RemoveAt(i);
                                    i--;
                                    continue;
                                }
                            }
                            // Status spans for this machine on the chosen calendar day. They are
                            // turned into TimeLineMachineStatusType rows with the same clipping
                            // rule as the tasks.
                            foreach (var item2 in ((from x in mainVM.MainReportMachineTickList where x.MachineName == temp.MachineName where x.Date.Date == dtTimelineDate.Date select x)))
                            {
                                TimeLineMachineStatusType temp3 = new TimeLineMachineStatusType
                                {
                                    TimelineViewExpanded = true,
                                    Name = item2.MachineName,
                                    Status = item2.Status,
                                    StartTime = item2.Start,
                                    EndTime = item2.End,
                                };

                                // Same rule as for tasks: with the setting on, spans that end at
                                // or before extractTime are skipped, and spans that cross it start
                                // at extractTime.
                                if (Settings.Default.SettingReportTimelineStartBool == true)
                                {
                                    if ((Settings.Default.SettingReportTimelineStartBool == true) && (temp3.EndTime > extractTime))
                                    {
                                        if ((temp3.EndTime > extractTime) && (temp3.StartTime < extractTime))
                                        {
                                            temp3.StartTime = extractTime;
                                        }
                                    }
                                    else
                                    {
                                        continue; // 存在しないのを防ぐ
                                    }
                                }
                                else
                                {
                                    if ((temp3.EndTime > extractTime) && (temp3.StartTime < extractTime))
                                    {
                                        temp3.StartTime = extractTime;
                                    }
                                }

                                temp.TimeLineMachineStatus.Add(temp3);

                                // Status spans widen the running range as well, so the header
                                // covers statuses that reach outside the task times.
                                if (item2.Start < EarliestMasterTime)
                                {
                                    EarliestMasterTime = item2.Start;
                                }

                                if (item2.End > LatestMasterTime)
                                {
                                    LatestMasterTime = item2.End;
                                }
                            }

                            // MainWindowの時間帯と 同じ仕様にするため
                            EarliestMasterTime = RoundDown(EarliestMasterTime, (TimeSpan.FromMinutes(60)));
                            // Hour-aligned bounds: 08:20 and 16:10 become 08:00 and 17:00. These
                            // running extremes cover every machine processed so far, not only the
                            // current one.
                            LatestMasterTime = RoundUp(LatestMasterTime, (TimeSpan.FromMinutes(60)));

                            // With the start setting on, the header begins at the hour of
                            // extractTime, whatever earlier data exists.
                            if (Settings.Default.SettingReportTimelineStartBool == true)
                            {
                                EarliestMasterTime = RoundDown(extractTime, (TimeSpan.FromMinutes(60)));
                            }

                            // Takes the hours component of the span, so 08:00 to 17:00 gives 9 and
                            // produces header cells 08-09 through 16-17.
                            int diffHour = (LatestMasterTime - EarliestMasterTime).Hours;
                            for (int ihour = EarliestMasterTime.Hour; ihour < EarliestMasterTime.Hour + diffHour; ihour++)
                            {
                                // Hour 23 gets a cell ending at 23:59:59 and ends the loop,
                                // because a DateTime with hour 24 cannot be constructed.
                                if (ihour + 1 == 24)
                                {
                                    TimeLineDataType viewData = new TimeLineDataType
                                    {
                                        StartTime = new DateTime(standard.Year, standard.Month, standard.Day, ihour, 0, 0),
                                        EndTime = new DateTime(standard.Year, standard.Month, standard.Day, ihour, 59, 59),
                                    };
                                    temp.TimeLineHeader.Add(viewData);
                                    break;
                                }
                                else
                                {
                                    TimeLineDataType viewData = new TimeLineDataType
                                    {
                                        StartTime = new DateTime(standard.Year, standard.Month, standard.Day, ihour, 0, 0),
                                        EndTime = new DateTime(standard.Year, standard.Month, standard.Day, ihour + 1, 0, 0),
                                    };
                                    temp.TimeLineHeader.Add(viewData);
                                }
                            }

                            // Added only when the tick list exists; the row then carries tasks,
                            // statuses and headers.
                            ViewTimeLineList.Add(temp);
                        }

                        #endregion Stetus加工
                    }
                }
            }

            // タイムラインのスクロール領域を決定
            if (EarliestMasterTime != DateTime.MaxValue)
            {
                // Quarter-hour alignment: 08:40 becomes 08:30 and 17:05 becomes 17:15, while
                // hour-aligned values stay as they are.
                dtTimelineStartDate = RoundDown(EarliestMasterTime, (TimeSpan.FromMinutes(15)));
            }
            if (LatestMasterTime != DateTime.MinValue)
            {
                dtTimelineEndDate = RoundUp(LatestMasterTime, (TimeSpan.FromMinutes(15)));
            }
        }
        #endregion

        /// <summary> 

        /// 報告書の作成viewBindReportListからViewChartListを作成する。
        /// viewBindReportListは選択日付分の報告書一覧で
        /// viewBindReportListを機械ごとに集計し
        /// チャート情報を作り、viewChartListを作成する。
        /// </summary> 
        public void CreateViewChartList()
        {
            // Rebuilt from scratch. Nothing is added when no report falls in the date range.
            ViewChartList.Clear();

            ObservableCollection<Report> tempViewBindReportList = new ObservableCollection<Report>();
            foreach (var item in ViewReportList)
            {
                // Compares calendar days only, so each end of the range includes its whole day.
                if (dtStartDate.Date <= item.Date.Date)
                {
                    if (item.Date.Date <= dtEndDate.Date)
                    {
                        tempViewBindReportList.Add(item);
                    }
                }
            }

            if (tempViewBindReportList.Count == 0) return;

            // Distinct machine names in first-seen order. The first name is seeded before the
            // loop, which then skips it as a duplicate.
            var nameList = new List<string>();
            nameList.Add(tempViewBindReportList[0].MachineName);

            foreach (var item in tempViewBindReportList)
            {
                bool isTempName = true;
                foreach (var nameItem in nameList)
                {
                    if (nameItem == item.MachineName)
                    {
                        isTempName = false;
                        break;
                    }
                }
                if (isTempName)
                    nameList.Add(item.MachineName);
            }

            for (int i = 0; i < nameList.Count; i++)
            {
                var tempProductionNames = (from x in tempViewBindReportList where x.MachineName == nameList[i] select x).ToArray();

                // ViewChartList was cleared above, so the chart added here sits at index i and the
                // four entries below go to the matching machine.
                ViewChartList.Add(new ViewChart { MachineName = nameList[i] });

                // Integer sums of each proportion over the machine's reports. Two reports with
                // SewingProportion 40 and 55 give 95, so a total can exceed 100.
                int tempSew = (from x in tempViewBindReportList where x.MachineName == nameList[i] select x.SewingProportion).Sum();
                int tempArrange = (from x in tempViewBindReportList where x.MachineName == nameList[i] select x.ArrangementsProportion).Sum();
                int tempThread = (from x in tempViewBindReportList where x.MachineName == nameList[i] select x.ThreadBreakProportion).Sum();
                int tempError = (from x in tempViewBindReportList where x.MachineName == nameList[i] select x.ErrorProportion).Sum();

                ViewChartList[i].ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_SewingProportion, tempSew));
                ViewChartList[i].ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_ArrangementsProportion, tempArrange));
                ViewChartList[i].ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_ThreadBreakProourtion, tempThread));
                ViewChartList[i].ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_ErrorProportion, tempError));
            }
        }

        /// <summary> 

        /// 報告書の作成を行う際に日付を選択できるcomboboxのリストを作成 
        /// comboboxを表示の際使うReportDayListを作成し
        /// </summary> 
        public void CreateDateSelectionConboBoxList()
        {
            // With no reports the method returns before clearing, so the previous entries and
            // DateSelection remain.
            if (ViewReportList.Count == 0)
            {
                return;
            }


            this.DateSelectionList.Clear();
            // Snapshot in the list's current order. Entries are added in the order their period
            // first appears and are not sorted.
            Report[] tempViewBindReportList = ViewReportList.ToArray();

            if (GraphUnitDatePriority == GraphUnitDateEnum.Day)
            {
                var newItem = new DateSource();
                // The first report is added before the loop, at midnight of its Date. The loop then
                // adds each new calendar day once, in list order.
                newItem.ShowItemLabel = tempViewBindReportList[0].Date.ToShortDateString();
                newItem.baseDate = tempViewBindReportList[0].Date.Date;
                // Subtracting Day minus one days moves to the 1st of the month; the 17th minus 16
                // days is the 1st.
                newItem.baseMonth = newItem.baseDate.AddDays((newItem.baseDate.Day - 1) * -1);
                DateTime tempStart = new DateTime(), tempEnd = new DateTime();
                // Calculation.DateTimeWeekConverter writes the week bounds for baseDate into the
                // two ref arguments. Every entry gets these bounds, whatever the mode.
                Calculation.DateTimeWeekConverter(newItem.baseDate, ref tempStart, ref tempEnd);
                newItem.dateStartWeek = tempStart;
                newItem.dateEndWeek = tempEnd;
                DateSelectionList.Add(newItem);
                // Exact match with dtGraphViewDate, which selects this entry only when that value
                // is a midnight.
                if (dtGraphViewDate == newItem.baseDate)
                    DateSelection = newItem;
                foreach (var item in tempViewBindReportList)
                {
                    bool IsAddOK = true;
                    foreach (var itemshow in DateSelectionList)
                    {
                        // A day is new when no entry already has its midnight as baseDate.
                        if (itemshow.baseDate == RoundDown(item.Date, (TimeSpan.FromDays(1))))
                        {
                            IsAddOK = false;
                            break;
                        }
                    }
                    if (IsAddOK)
                    {
                        var newItem2 = new DateSource();
                        newItem2.ShowItemLabel = item.Date.Date.ToShortDateString();
                        newItem2.baseDate = item.Date.Date;
                        newItem2.baseMonth = newItem2.baseDate.AddDays((newItem2.baseDate.Day - 1) * -1);
                        DateTime tempStart2 = new DateTime(), tempEnd2 = new DateTime();
                        Calculation.DateTimeWeekConverter(newItem2.baseDate, ref tempStart2, ref tempEnd2);
                        newItem2.dateStartWeek = tempStart2;
                        newItem2.dateEndWeek = tempEnd2;
                        DateSelectionList.Add(newItem2);
                        if (dtGraphViewDate == newItem2.baseDate)
                            DateSelection = newItem2;
                    }
                }
            }
            else if (GraphUnitDatePriority == GraphUnitDateEnum.Month)
            {
                var newItem = new DateSource();
                // Month label in yyyy - MM form, taken from the first report.
                newItem.ShowItemLabel = tempViewBindReportList[0].Date.ToString("yyyy - MM");
                newItem.baseDate = tempViewBindReportList[0].Date.Date;
                newItem.baseMonth = newItem.baseDate.AddDays((newItem.baseDate.Day - 1) * -1);
                DateTime tempStart = new DateTime(), tempEnd = new DateTime();
                Calculation.DateTimeWeekConverter(newItem.baseDate, ref tempStart, ref tempEnd);
                newItem.dateStartWeek = tempStart;
                newItem.dateEndWeek = tempEnd;
                DateSelectionList.Add(newItem);
                // comboboxも表示制御
                if (dtGraphViewDate.AddDays((dtGraphViewDate.Day - 1) * -1) == newItem.baseDate.AddDays((newItem.baseDate.Day - 1) * -1))
                {
                    DateSelection = newItem;
                }
                foreach (var item in tempViewBindReportList)
                {
                    bool IsAddOK = true;
                    foreach (var itemshow in DateSelectionList)
                    {
                        // A month is new when no entry has the same 1st-of-month as this report.
                        if (itemshow.baseMonth == item.Date.Date.AddDays((item.Date.Day - 1) * -1))
                        {
                            IsAddOK = false;
                            break;
                        }
                    }
                    if (IsAddOK)
                    {
                        newItem = new DateSource();
                        newItem.ShowItemLabel = item.Date.Date.ToString("yyyy - MM");
                        newItem.baseDate = item.Date.Date;
                        newItem.baseMonth = newItem.baseDate.AddDays((newItem.baseDate.Day - 1) * -1);
                        DateTime tempStart2 = new DateTime(), tempEnd2 = new DateTime();
                        Calculation.DateTimeWeekConverter(newItem.baseDate, ref tempStart2, ref tempEnd2);
                        newItem.dateStartWeek = tempStart2;
                        newItem.dateEndWeek = tempEnd2;
                        DateSelectionList.Add(newItem);
                        // comboboxも表示制御
                        if (dtGraphViewDate.AddDays((dtGraphViewDate.Day - 1) * -1) == newItem.baseDate.AddDays((newItem.baseDate.Day - 1) * -1))
                        {
                            DateSelection = newItem;
                        }
                    }
                }
            }
            else if (GraphUnitDatePriority == GraphUnitDateEnum.Week)
            {
                // 作成済みのタイトルを保存するため
                var newItem = new DateSource
                {
                    baseDate = tempViewBindReportList[0].Date.Date,
                    baseMonth = tempViewBindReportList[0].Date.Date.AddDays((tempViewBindReportList[0].Date.Day - 1) * -1)
                };
                DateTime tempStart = new DateTime(), tempEnd = new DateTime();
                Calculation.DateTimeWeekConverter(newItem.baseDate, ref tempStart, ref tempEnd);
                newItem.dateStartWeek = tempStart;
                newItem.dateEndWeek = tempEnd;
                // The label is the week's start and end dates, so entries read as ranges.
                newItem.ShowItemLabel = tempStart.ToShortDateString() + " - " + tempEnd.ToShortDateString();
                DateSelectionList.Add(newItem);

                // comboboxの表示を制御
                DateTime tempStart2 = new DateTime(), tempEnd2 = new DateTime();
                // Week of dtGraphViewDate; both bounds are compared to pick the selected entry.
                Calculation.DateTimeWeekConverter(dtGraphViewDate.Date, ref tempStart2, ref tempEnd2);
                if ((newItem.dateStartWeek == tempStart2) && (newItem.dateEndWeek == tempEnd2))
                {
                    DateSelection = newItem;
                }

                foreach (var item in tempViewBindReportList)
                {
                    bool IsAddOK = true;
                    foreach (var itemshow in DateSelectionList)
                    {
                        // 取り出した日付が作成済み日付が一致してるかどうか
                        Calculation.DateTimeWeekConverter(item.Date.Date, ref tempStart2, ref tempEnd2);
                        // A week is new when no entry has the same start and end bounds. The
                        // report's bounds are recomputed on each inner pass into the same
                        // variables.
                        if ((itemshow.dateStartWeek == tempStart2) && (itemshow.dateEndWeek == tempEnd2))
                        {
                            IsAddOK = false;
                            break;
                        }
                    }
                    if (IsAddOK)
                    {
                        newItem = new DateSource
                        {
                            baseDate = item.Date.Date,
                            baseMonth = item.Date.Date.AddDays((item.Date.Day - 1) * -1)
                        };
                        tempStart = new DateTime();
                        tempEnd = new DateTime();
                        Calculation.DateTimeWeekConverter(newItem.baseDate, ref tempStart, ref tempEnd);
                        newItem.dateStartWeek = tempStart;
                        newItem.dateEndWeek = tempEnd;
                        newItem.ShowItemLabel = tempStart.ToShortDateString() + " - " + tempEnd.ToShortDateString();
                        DateSelectionList.Add(newItem);
                        // comboboxの表示を制御

                        Calculation.DateTimeWeekConverter(dtGraphViewDate.Date, ref tempStart2, ref tempEnd2);
                        if ((newItem.dateStartWeek == tempStart2) && (newItem.dateEndWeek == tempEnd2))
                        {
                            DateSelection = newItem;
                        }
                    }
                }
            }

            // Falls back only when DateSelection is null; a non-null selection from an earlier
            // call is kept even if it matches no entry.
            if ((DateSelection == null) && (DateSelectionList.Count != 0))
            {
                DateSelection = DateSelectionList[0];
            }
         }

        /// <summary> 

        /// PrintDateSelectionからcolumnSeriesにして、PrintColumnseriesを作る。
        /// columnseriesに表示したいデータをいれPrintPlotModelに格納する関数
        /// </summary> 
        public void CreateOxyPlotPie()
        {
            // Builds PlotModelWorkStatus. Work mode filters ViewReportList to the selected period
            // and groups it by machine, operator or production order. It draws four stacked time
            // series on the left axis and completion counts on the right. Output mode hands over
            // to CreateViewOxyPlotOutputDate. With no reports the method returns and the old model
            // stays.
            if (ViewReportList.Count == 0)
            {
                return;
            }

            if (GraphModePriority == GraphModeEnum.work)
            {
                // Re-entry guard: the first call creates the token source, and a call arriving
                // while it exists cancels it and returns without drawing. The finally block below
                // clears it on every exit.
                if (_tokenSource == null)
                {
                    _tokenSource = new CancellationTokenSource();
                }
                else
                {
                    _tokenSource.Cancel(true);
                    return;
                }

                try
                {
                    // A fresh model on each build, so axes and series from the previous build are
                    // not carried over.
                    PlotModelWorkStatus = new PlotModel
                    {
                        Title = LivetPMS.Properties.Resources.OxyLabel_Title_Work,
                        LegendBorderThickness = 0,
                        LegendOrientation = LegendOrientation.Horizontal,
                        LegendPlacement = LegendPlacement.Outside,
                        LegendPosition = LegendPosition.BottomCenter,
                    };
                    // MinorStep and MajorStep of 1 give one tick per category.
                    var categoryAxis = new CategoryAxis { MinorStep = 1, MajorStep = 1, Position = AxisPosition.Bottom };

                    Report[] PrintReportList = new Report[0];
                    // Without a usable selection, only reports whose Date equals dtGraphViewDate
                    // exactly are drawn, and the title gets no suffix.
                    if (((this.DateSelection == null)) || (this.DateSelection.ShowItemLabel == null))
                    {
                        PrintReportList = this.ViewReportList.Where(x => x.Date == dtGraphViewDate).ToArray();
                    }
                    else
                    {
                        if (GraphReferencePriority == GraphReferenceEnum.Machine)
                        {
                            // The title suffix names the grouping and the selected period's label.
                            PlotModelWorkStatus.Title += (" " + LivetPMS.Properties.Resources.Report_GroupBox_ReferenceUnit_Machine + "    [ " + DateSelection.ShowItemLabel + " ]");
                        }
                        else if (GraphReferencePriority == GraphReferenceEnum.Operator)
                        {
                            PlotModelWorkStatus.Title += (" " + LivetPMS.Properties.Resources.Report_GroupBox_ReferenceUnit_Operator + "    [ " + DateSelection.ShowItemLabel + " ]");
                        }
                        else if (GraphReferencePriority == GraphReferenceEnum.ProductionOrder)
                        {
                            PlotModelWorkStatus.Title += (" " + LivetPMS.Properties.Resources.Report_GroupBox_ReferenceUnit_ProductionOrder + "    [ " + DateSelection.ShowItemLabel + " ]");
                        }

                        if (GraphUnitDatePriority == GraphUnitDateEnum.Day)
                        {
                            // Day mode compares the calendar day with baseDate, which is midnight.
                            PrintReportList = ViewReportList.Where(x => x.Date.Date == DateSelection.baseDate).ToArray();
                        }
                        else if (GraphUnitDatePriority == GraphUnitDateEnum.Month)
                        {
                            // Both sides are moved back to the 1st of their month, matching
                            // baseMonth.
                            PrintReportList = ViewReportList.Where(x => x.Date.Date.AddDays((x.Date.Day - 1) * -1) == DateSelection.baseMonth).ToArray();
                        }
                        else if (GraphUnitDatePriority == GraphUnitDateEnum.Week)
                        {
                            // Both ends of the week are inclusive, using the bounds from
                            // Calculation.DateTimeWeekConverter; the last day counts whole.
                            PrintReportList = ViewReportList.Where(x => x.Date >= DateSelection.dateStartWeek && x.Date.Date <= DateSelection.dateEndWeek).ToArray();
                        }

                        // Keeps dtGraphViewDate on the selected period, so the next combobox
                        // rebuild selects the same entry.
                        if (dtGraphViewDate != DateSelection.baseDate)
                        {
                            dtGraphViewDate = DateSelection.baseDate;
                        }
                    }

                    // No reports in the period: the titled empty model is shown, and the finally
                    // block still releases the token source.
                    if (PrintReportList.Length == 0)
                    {
                        PlotModelWorkStatus.InvalidatePlot(true);
                        return;
                    }

                    List<string> LabelName = new List<string>();

                    // LabelName and categoryAxis.Labels grow together in first-seen order. The
                    // series builders add one item per LabelName entry, so column i lines up with
                    // label i.
                    if (GraphReferencePriority == GraphReferenceEnum.Machine)
                    {
                        categoryAxis.Title = LivetPMS.Properties.Resources.Report_GroupBox_ReferenceUnit_Machine;
                        foreach (var item in PrintReportList)
                        {
                            bool IsCanAdd = true;
                            foreach (var item2 in LabelName)
                            {
                                if (item2 == item.MachineName || item.MachineName == string.Empty)
                                {
                                    IsCanAdd = false;
                                    break;
                                }
                            }
                            if (IsCanAdd)
                            {
                                LabelName.Add(item.MachineName);
                                categoryAxis.Labels.Add(item.MachineName);
                            }
                        }
                    }
                    else if (GraphReferencePriority == GraphReferenceEnum.Operator)
                    {
                        categoryAxis.Title = LivetPMS.Properties.Resources.Report_GroupBox_ReferenceUnit_Operator;
                        foreach (var item in PrintReportList)
                        {
                            bool IsCanAdd = true;
                            foreach (var item2 in LabelName)
                            {
                                if (item2 == item.UserAccountName || item.UserAccountName == string.Empty)
                                {
                                    IsCanAdd = false;
                                    break;
                                }
                            }
                            if (IsCanAdd)
                            {
                                // Operator names must also be non-null before they become a label.
                                if ((item.UserAccountName != string.Empty) && (item.UserAccountName != null))
                                {
                                    LabelName.Add(item.UserAccountName);
                                    categoryAxis.Labels.Add(item.UserAccountName);
                                }
                            }
                        }
                    }
                    else if (GraphReferencePriority == GraphReferenceEnum.ProductionOrder)
                    {
                        categoryAxis.Title = LivetPMS.Properties.Resources.Report_GroupBox_ReferenceUnit_ProductionOrder;
                        foreach (var item in PrintReportList)
                        {
                            bool IsCanAdd = true;
                            foreach (var item2 in LabelName)
                            {
                                if (item2 == item.WorkInstructionCode || item.WorkInstructionCode == string.Empty)
                                {
                                    IsCanAdd = false;
                                    break;
                                }
                            }
                            if (IsCanAdd)
                            {
                                LabelName.Add(item.WorkInstructionCode);
                                categoryAxis.Labels.Add(item.WorkInstructionCode);
                            }
                        }
                    }

                    PlotModelWorkStatus.Axes.Add(categoryAxis);

                    // ノーマル時間
                    var linearAxis = new LinearAxis
                    {
                        MajorGridlineStyle = LineStyle.Solid,
                        MajorGridlineColor = OxyColors.Gray,
                        MinorGridlineStyle = LineStyle.Dot,
                        MinorGridlineColor = OxyColors.LightGray,
                        AbsoluteMinimum = 0,
                        MaximumPadding = 0.06,
                        MinimumPadding = 0,
                        Position = AxisPosition.Left,
                        Title = LivetPMS.Properties.Resources.OxyLabel_AxisTitle_TimeH,
                        Key = "TIME"
                    };

                    // The axis title follows the time unit; the default set above stays when the
                    // unit matches neither branch.
                    if (GraphUnitTimePriority == GraphUnitTimeEnum.Hour)
                    {
                        linearAxis.Title = LivetPMS.Properties.Resources.OxyLabel_AxisTitle_TimeH;
                    }
                    else if (GraphUnitTimePriority == GraphUnitTimeEnum.Minute)
                    {
                        linearAxis.Title = LivetPMS.Properties.Resources.OxyLabel_AxisTitle_TimeM;
                    }

                    PlotModelWorkStatus.Axes.Add(linearAxis);
                    // Second value axis on the right, keyed OUTPUT, for the completion-count
                    // series.
                    PlotModelWorkStatus.Axes.Add(new LinearAxis
                    {
                        AbsoluteMinimum = 0,
                        MaximumPadding = 0.06,
                        MinimumPadding = 0,
                        Position = AxisPosition.Right,
                        Key = "OUTPUT",
                        Title = LivetPMS.Properties.Resources.Report_Header_JpbCompletion,
                    });

                    #region graphのタイトルのチェック

                    // All four series have IsStacked set and use the TIME axis, so they pile into
                    // one column per category.
                    ColumnSeries tempSew = new ColumnSeries
                    {
                        IsStacked = true,
                        StrokeThickness = 0,
                        Title = LivetPMS.Properties.Resources.Report_Header_SewingTime,
                        FillColor = OxyColor.FromArgb(255, 96, 169, 23), // Green
                        YAxisKey = "TIME"
                    };

                    ColumnSeries tempArrange = new ColumnSeries
                    {
                        IsStacked = true,
                        StrokeThickness = 0,
                        Title = LivetPMS.Properties.Resources.Report_Header_ArrangementsTime,
                        FillColor = OxyColor.FromArgb(255, 0, 171, 169), // Blue
                        YAxisKey = "TIME"
                    };

                    ColumnSeries tempThread = new ColumnSeries
                    {
                        IsStacked = true,
                        StrokeThickness = 0,
                        Title = LivetPMS.Properties.Resources.Report_Header_ThreadBreakTime,
                        FillColor = OxyColor.FromArgb(255, 250, 104, 0), // Orange
                        YAxisKey = "TIME"
                    };

                    ColumnSeries tempError = new ColumnSeries
                    {
                        IsStacked = true,
                        StrokeThickness = 0,
                        Title = LivetPMS.Properties.Resources.Report_Header_ErrorTime,
                        FillColor = OxyColor.FromArgb(255, 216, 0, 115), // Red
                        YAxisKey = "TIME"
                    };

                    #endregion

                    // Fills the four series in place; they are then added to the model in this
                    // order.
                    CreateStackOxyPlotSeries(GraphUnitTimePriority,
                                      GraphReferencePriority,
                                      LabelName,
                                      PrintReportList,
                                      ref tempSew,
                                      ref tempArrange,
                                      ref tempThread,
                                      ref tempError
                                      );

                    PlotModelWorkStatus.Series.Add(tempSew);
                    PlotModelWorkStatus.Series.Add(tempArrange);
                    PlotModelWorkStatus.Series.Add(tempThread);
                    PlotModelWorkStatus.Series.Add(tempError);

                    // Semi-transparent grey (alpha 170), plotted against the OUTPUT axis with
                    // labels placed in the middle.
                    ColumnSeries tempOutput = new ColumnSeries
                    {
                        IsStacked = false,
                        StrokeThickness = 0,
                        Title = LivetPMS.Properties.Resources.Report_Header_JpbCompletion,
                        FillColor = OxyColor.FromArgb(170, 128, 128, 128),
                        YAxisKey = "OUTPUT",
                        LabelPlacement = LabelPlacement.Middle,
                    };

                    // The unit is fixed to Hour. Both unit branches sum CompletionCount the same
                    // way, so it does not change the values.
                    CreateOxyPlotSeriesOutput(GraphUnitTimeEnum.Hour,
                          GraphReferencePriority,
                          LabelName,
                          PrintReportList,
                          ref tempOutput);

                    PlotModelWorkStatus.Series.Add(tempOutput);

                    PlotModelWorkStatus.InvalidatePlot(true);
                }
                finally
                {
                    // Runs on every exit from the try block, including the early return, so the
                    // next call can build again.
                    if (_tokenSource != null)
                    {
                        _tokenSource.Dispose();
                        _tokenSource = null;
                    }
                }
            }
            else // output
            {
                CreateViewOxyPlotOutputDate();
            }
        }

        /// <summary> 

        /// 手作りのStack式のボックスチャートを作る
        /// </summary> 
        private void CreateStackOxyPlotSeries(GraphUnitTimeEnum unit, GraphReferenceEnum Reference,
            List<string> labelName, Report[] reportList, ref ColumnSeries Sew, ref ColumnSeries Arrangement, ref ColumnSeries ThreadBreak, ref ColumnSeries Error)
        {

            // タイムバーを作る

            for (int i = 0; i < labelName.Count; i++)
            {
                // Branches on the GraphReferencePriority property to choose the Report field that
                // must equal labelName[i], then on unit to sum TotalMinutes or TotalHours. Two
                // reports for one machine with SewingTime 90 and 30 minutes give 120 in Minute and
                // 2.0 in Hour.
                if (GraphReferencePriority == GraphReferenceEnum.Machine)
                {
                    if (unit == GraphUnitTimeEnum.Minute)
                    {
                        Sew.Items.Add(new ColumnItem(((from x in reportList
                                                       where x.MachineName == labelName[i]
                                                       select x.SewingTime.TotalMinutes).Sum())));

                        Arrangement.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.MachineName == labelName[i]
                                                               select x.ArrangementsTime.TotalMinutes).Sum())));

                        ThreadBreak.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.MachineName == labelName[i]
                                                               select x.ThreadBreakTime.TotalMinutes).Sum())));

                        Error.Items.Add(new ColumnItem(((from x in reportList
                                                         where x.MachineName == labelName[i]
                                                         select x.ErrorTime.TotalMinutes).Sum())));
                    }
                    else if (unit == GraphUnitTimeEnum.Hour)
                    {
                        Sew.Items.Add(new ColumnItem(((from x in reportList
                                                       where x.MachineName == labelName[i]
                                                       select x.SewingTime.TotalHours).Sum())));

                        Arrangement.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.MachineName == labelName[i]
                                                               select x.ArrangementsTime.TotalHours).Sum())));

                        ThreadBreak.Items.Add(new ColumnItem(((from x in reportList
                             where x.MachineName == labelName[i]
                                                               select x.ThreadBreakTime.TotalHours).Sum())));

                        Error.Items.Add(new ColumnItem(((from x in reportList
                  where x.MachineName == labelName[i]
                                                         select x.ErrorTime.TotalHours).Sum())));
                    }
                }
                else if (GraphReferencePriority == GraphReferenceEnum.Operator)
                {
                    if (unit == GraphUnitTimeEnum.Minute)
                    {
                        Sew.Items.Add(new ColumnItem(((from x in reportList
                                                       where x.UserAccountName == labelName[i]
                                                       select x.SewingTime.TotalMinutes).Sum())));

                        Arrangement.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.UserAccountName == labelName[i]
                                                               select x.ArrangementsTime.TotalMinutes).Sum())));

                        ThreadBreak.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.UserAccountName == labelName[i]
                                                               select x.ThreadBreakTime.TotalMinutes).Sum())));

                        Error.Items.Add(new ColumnItem(((from x in reportList
                                                         where x.UserAccountName == labelName[i]
                                                         select x.ErrorTime.TotalMinutes).Sum())));
                    }
                    else if (unit == GraphUnitTimeEnum.Hour)
                    {
                        Sew.Items.Add(new ColumnItem(((from x in reportList
                                                       where x.UserAccountName == labelName[i]
                                                       select x.SewingTime.TotalHours).Sum())));

                        Arrangement.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.UserAccountName == labelName[i]
                                                               select x.ArrangementsTime.TotalHours).Sum())));

                        ThreadBreak.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.UserAccountName == labelName[i]
                                                               select x.ThreadBreakTime.TotalHours).Sum())));

                        Error.Items.Add(new ColumnItem(((from x in reportList
                                                         where x.UserAccountName == labelName[i]
                                                         select x.ErrorTime.TotalHours).Sum())));
                    }
                }
                else if (GraphReferencePriority == GraphReferenceEnum.ProductionOrder)
                {
                    if (unit == GraphUnitTimeEnum.Minute)
                    {
                        Sew.Items.Add(new ColumnItem(((from x in reportList
                                                       where x.WorkInstructionCode == labelName[i]
                                                       select x.SewingTime.TotalMinutes).Sum())));

                        Arrangement.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.WorkInstructionCode == labelName[i]
                                                               select x.ArrangementsTime.TotalMinutes).Sum())));

                        ThreadBreak.Items.Add(new ColumnItem((((from x in reportList
                                                                       where x.WorkInstructionCode == labelName[i]
                                                                select x.ThreadBreakTime.TotalMinutes).Sum()))));

                        Error.Items.Add(new ColumnItem(((from x in reportList
                                                         where x.WorkInstructionCode == labelName[i]
                                                         select x.ErrorTime.TotalMinutes).Sum())));
                    }
                    else if (unit == GraphUnitTimeEnum.Hour)
                    {
                        Sew.Items.Add(new ColumnItem(((from x in reportList
                                                       where x.WorkInstructionCode == labelName[i]
                                                       select x.SewingTime.TotalHours).Sum())));

                        Arrangement.Items.Add(new ColumnItem(((from x in reportList
                                                               where x.WorkInstructionCode == labelName[i]
                                                               select x.ArrangementsTime.TotalHours).Sum())));

                        ThreadBreak.Items.Add(new ColumnItem(((
                                                               from x in reportList
                                                               where x.WorkInstructionCode == labelName[i]
                                                               select x.ThreadBreakTime.TotalHours).Sum())));

                        Error.Items.Add(new ColumnItem(((from x in reportList
                                                         where x.WorkInstructionCode == labelName[i]
                                                         select x.ErrorTime.TotalHours).Sum())));
                    }
                }
            }
        }

        /// <summary> 

        /// Porcessesが得意とする関数をColumnSeriesとして表示するための関数
        /// </summary> 
        private void CreateOxyPlotSeriesOutput(GraphUnitTimeEnum unit, GraphReferenceEnum Reference, List<string> labelName, Report[] reportList, ref ColumnSeries Output)
        {
            // Sums CompletionCount per label with the same grouping as the time series, so output
            // item i sits under category i. Both unit branches compute the same sum.
            for (int i = 0; i < labelName.Count; i++)
            {
                if (GraphReferencePriority == GraphReferenceEnum.Machine)
                {
                    // タイム
                    if (unit == GraphUnitTimeEnum.Minute)
                    {
                        // 単位がMinute,日付
                        Output.Items.Add(new ColumnItem(((from x in reportList
                                                          where x.MachineName == labelName[i]
                                                          select x.CompletionCount).Sum())));
                    }
                    else if (unit == GraphUnitTimeEnum.Hour)
                    {
                        // 単位がHour,日付
                        Output.Items.Add(new ColumnItem(((from x in reportList
                                                          where x.MachineName == labelName[i]
                                                          select x.CompletionCount).Sum())));
                    }
                }
                else if (GraphReferencePriority == GraphReferenceEnum.Operator)
                {
                    // タイム
                    if (unit == GraphUnitTimeEnum.Minute)
                    {
                        // 単位がMinute,日付
                        Output.Items.Add(new ColumnItem(((from x in reportList
                                                          where x.UserAccountName == labelName[i]
                                                          select x.CompletionCount).Sum())));
                    }
                    else if (unit == GraphUnitTimeEnum.Hour)
                    {
                        // 単位がHour,日付
                        Output.Items.Add(new ColumnItem(((from x in reportList
                                                          where x.UserAccountName == labelName[i]
                                                          select x.CompletionCount).Sum())));
                    }
                }
                else if (GraphReferencePriority == GraphReferenceEnum.ProductionOrder)
                {
                    // タイム
                    if (unit == GraphUnitTimeEnum.Minute)
                    {
                        // 単位がMinute,日付
                        Output.Items.Add(new ColumnItem(((from x in reportList
                                                          where x.WorkInstructionCode == labelName[i]
                                                          select x.CompletionCount).Sum())));
                    }
                    else if (unit == GraphUnitTimeEnum.Hour)
                    {
                        // 単位がHour,日付
                        Output.Items.Add(new ColumnItem(((from x in reportList
                                                          where x.WorkInstructionCode == labelName[i]
                                                          select x.CompletionCount).Sum())));
                    }
                }
            }
        }


        /// <summary> 

        /// graph表示時、稼働率画面に改装した際に作成した関数
        /// ViewReportList関して子空間に変数を作らないように新しく改装
        /// ViewReportListを日付単位で分類したので、ReportListに変えた
        /// </summary> 
        public void CreateViewOxyPlotOutputDate()
        {
            // Output mode replaces the main chart with a line of completion counts per calendar
            // day across the whole ViewReportList, ignoring the combobox. Days with no reports get
            // zero points, so the line drops to zero instead of joining straight across the gap.
            PlotModelWorkStatus = new PlotModel
            {
                Title = LivetPMS.Properties.Resources.Report_GroupBox_Mode_Output,
                LegendBorderThickness = 0,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendPlacement = LegendPlacement.Outside,
                LegendPosition = LegendPosition.BottomCenter,
            };
            // Reset here; this method does not fill it.
            viewChartDateTarget = new ViewChart();
            var tempViewBindReportList = this.ViewReportList;
            // With no reports, the titled model stays empty.
            if (tempViewBindReportList.Count == 0)
            {
                return;
            }

            // graph生成
            var sortedReports = tempViewBindReportList.OrderBy(x => x.Date);
            double endTime = DateTimeAxis.ToDouble(sortedReports.Max(x => x.Date));
            double startTime = DateTimeAxis.ToDouble(sortedReports.Min(x => x.Date));
            var dateAxis = new DateTimeAxis
            {
                Title = LivetPMS.Properties.Resources.Report_Header_Date,
                Position = AxisPosition.Bottom,
                Minimum = startTime,
                Maximum = endTime,
                StringFormat = "yyyy/MM/dd",
            };

            PlotModelWorkStatus.Axes.Add(dateAxis);
            PlotModelWorkStatus.Axes.Add(new LinearAxis
            {
                Title = LivetPMS.Properties.Resources.Report_Header_JpbCompletion,
                Position = AxisPosition.Left,
                Minimum = 0,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot
            });

            var tempSeries = new LineSeries();
            tempSeries.BrokenLineStyle = LineStyle.Automatic;

            List<DateTime> DateList = new List<DateTime>();
            // Distinct report days at midnight, seeded with the first report's day, then sorted so
            // the line runs forward in time.
            DateList.Add(RoundDown(tempViewBindReportList[0].Date, (TimeSpan.FromDays(1))));
            foreach (var item in tempViewBindReportList)
            {
                bool CanAdd = true;
                foreach (var item2 in DateList)
                {
                    if (item2 == RoundDown(item.Date, (TimeSpan.FromDays(1))))
                    {
                        CanAdd = false;
                        break;
                    }
                }
                if (CanAdd)
                {
                    DateList.Add(RoundDown(item.Date, (TimeSpan.FromDays(1))));
                }
            }
            DateList.Sort();

            var tempStart = DateList[0];
            foreach (var item in DateList)
            {
                int tempSum = (from x in tempViewBindReportList
                               where RoundDown(x.Date, (TimeSpan.FromDays(1))) == item
                               select x.CompletionCount).Sum();
                // 空白日付のところを表示できるように
                TimeSpan temp = (item - tempStart);
                // Fills the days between the previous point and this one. A 3-day gap, from the
                // 1st to the 4th, adds zeros for the 2nd and 3rd. The first day has a zero gap and
                // adds nothing.
                for (int i = 1; i < temp.TotalDays; i++)
                {
                    tempSeries.Points.Add(new DataPoint(DateTimeAxis.ToDouble(tempStart.AddDays(i)), 0));
                }

                tempSeries.Points.Add(new DataPoint(DateTimeAxis.ToDouble(item), tempSum));

                // Advances to this day so the next gap is measured from here.
                tempStart = item;
            }

            PlotModelWorkStatus.Series.Add(tempSeries);

            PlotModelWorkStatus.InvalidatePlot(true);
        }

        /// <summary>
        /// Builds PlotModelDateTarget with one column per calendar day in ViewReportList. Each
        /// column's height is the integer sum of that day's SewingProportion values, on a 0 to 1000
        /// axis in steps of 10. Days appear in the list's first-seen order, not sorted. With no
        /// reports it only resets viewChartDateTarget and leaves the model unchanged.
        /// </summary>
        public void CreateViewChartDateTarget()
        {
            viewChartDateTarget = new ViewChart();
            var tempViewBindReportList = this.ViewReportList;
            if (tempViewBindReportList.Count == 0)
            {
                return;
            }

            // graph生成
            PlotModel tempModel = new PlotModel
            {
                Title = "稼働率",
                Background = OxyColors.White, // whiteにしないとy軸が表示されない
            };
            // One column a day: OxyPlot draws columns over a category axis, labelled with the days.
            var dateAxis = new CategoryAxis
            {
                Title = "日付",
                Position = AxisPosition.Bottom,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot
            };
            tempModel.Axes.Add(dateAxis);
            var linearAxis = new LinearAxis
            {
                Title = "稼働率",
                Position = AxisPosition.Left,
                Maximum = 1000,
                Minimum = 0,
                MajorStep = 10,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot
            };

            tempModel.Axes.Add(linearAxis);
            var tempSeries = new ColumnSeries();

            // Distinct days at midnight; RoundDown with one day drops the time of day.
            List<DateTime> tempList = new List<DateTime>();
            tempList.Add(RoundDown(tempViewBindReportList[0].Date, (TimeSpan.FromDays(1))));
            foreach (var item in tempViewBindReportList)
            {
                bool CanAdd = true;
                foreach (var item2 in tempList)
                {
                    if (item2 == RoundDown(item.Date, (TimeSpan.FromDays(1))))
                    {
                        CanAdd = false;
                        break;
                    }
                }
                if (CanAdd)
                {
                    tempList.Add(RoundDown(item.Date, (TimeSpan.FromDays(1))));
                }
            }

            foreach (var item in tempList)
            {
                int tempSum = ((from x in tempViewBindReportList where RoundDown(x.Date, (TimeSpan.FromDays(1))) == item select x.SewingProportion).Sum());
                tempSeries.Items.Add(new ColumnItem(tempSum));
                // Label i is added together with column i, keeping the category axis and the
                // series aligned.
                dateAxis.Labels.Add(item.ToShortDateString());
            }

            tempModel.Series.Add(tempSeries);
            // Assigned before InvalidatePlot, so the property change reaches the view with the
            // finished model.
            this.PlotModelDateTarget = tempModel;
            PlotModelDateTarget.InvalidatePlot(true);
        }

        /// <summary>
        /// Refills the bound ChartItems in place with the four proportions of one report, in the
        /// same order CreateViewChartList uses. Clearing first means repeated calls never
        /// accumulate entries.
        /// </summary>
        public void chartUpdate(Report src)
        {
            ChartItems.Clear();
            ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_SewingProportion, src.SewingProportion));
            ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_ArrangementsProportion, src.ArrangementsProportion));
            ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_ThreadBreakProourtion, src.ThreadBreakProportion));
            ChartItems.Add(new KeyValuePair<string, double>(LivetPMS.Properties.Resources.Report_Header_ErrorProportion, src.ErrorProportion));
        }

        /// <summary>
        /// Tells MainVM the window is gone by setting IsShowReportWindow back to true and dropping
        /// its ViewModelReport reference. It then posts a Close WindowActionMessage keyed
        /// WindowAction on the UI dispatcher, so the close runs after the current call returns.
        /// </summary>
        public void CloseWindow()
        {
            mainVM.IsShowReportWindow = true;
            mainVM.ViewModelReport = null;

            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                Messenger.Raise(new WindowActionMessage(WindowAction.Close, "WindowAction"));
            }));
        }
        #endregion
    }
}
