/*
 * Manages the main window's state for work instructions, design files and connected machines. The
 * constructor loads the saved lists of thread data, frames, fabrics, sub-materials, work
 * instructions, reports and maker threads, and restores the modes stored in the settings.
 * CloseWindow writes the same lists and settings back before it shuts the server down. Commands
 * open child windows, start and stop a Server whose clients are kept in ThreadClientMachineList,
 * and renumber, release, clear or delete instructions held in the DirectionItems of ucDirection,
 * usually followed by a grid refresh. AvalonDock layout is restored from and saved to a file, and
 * the restored panes are captured so the View-menu flags can show or hide them. ucDirection,
 * ucWorkInstructionList and ViewInstance are not assigned by the constructor, so they must be set
 * before the methods that use them run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;

using Livet;
using Livet.Commands;
using Livet.EventListeners;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.Messaging.Windows;

using MahApps.Metro;
using Xceed.Wpf.AvalonDock;

using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.Views;

using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Xceed.Wpf.AvalonDock.Layout.Serialization;
using Xceed.Wpf.AvalonDock.Layout;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// Derives from Livet's ViewModel, which supplies RaisePropertyChanged and the Messenger used
    /// below to open windows. Every property setter in this class returns early when the new value
    /// equals the current one, so bindings are notified and side effects run only on a real change.
    /// </summary>
    public class MainVM : ViewModel
    {
        /// <summary>
        /// Created on demand by Initialize or ConnectChange, and set back to null by a disconnect
        /// or by CloseWindow. A null server means nothing is listening; ServerStart simply returns
        /// when handed null.
        /// </summary>
        private Server server;
        /// <summary>
        /// Set by LoadLayout when no layout file exists yet and the main window has not reported
        /// itself. ExecuteLoadedCommand then applies and saves the default layout when the frmMain
        /// instance arrives, and clears the flag.
        /// </summary>
        private bool IsLayoutInitialActivation = false;

        /// <summary>
        /// Taken from the current main window when this object is built. Initialize reads it again,
        /// so its dialogs use whatever main window exists at that point.
        /// </summary>
        public MetroWindow Metro { get; set; } = Application.Current.MainWindow as MetroWindow;

        /// <summary>
        /// Used by ConfirmClear to reset each removed instruction and by OpenWorkInstructionView to
        /// re-sort the list. It is not null-checked at those calls.
        /// </summary>
        public MainWorkInstructionVM ucWorkInstructionList;
        /// <summary>
        /// Holds DirectionItems, one entry per machine, each with a WorkInstructionMember list and
        /// an AllMemberTime total. The confirm, release, clear and delete commands rewrite these
        /// lists, and most of them then call UpdateUserControlGridView(false).
        /// </summary>
        public MainDirectionControl ucDirection;
        /// <summary>
        /// NonSerialized marks these child view model references to be skipped if a MainVM is ever
        /// run through runtime serialization. Nothing in this class assigns them.
        /// </summary>
        [NonSerialized]
        public DesignEditVM ViewModelDesignEdit;
        [NonSerialized]
        public WorkInstructionEditVM ViewModelWorkInstructionEdit;
        [NonSerialized]
        public SendDataBaseVM ViewModelSendDataBase;

        [NonSerialized]
        public ReportVM ViewModelReport;

        /// <summary>
        /// Set in the constructor to the dispatcher of the thread that builds this object.
        /// </summary>
        public Dispatcher dispatcher;
        /// <summary>
        /// Set by ExecuteLoadedCommand when the loaded element is the frmMain window. The log
        /// scrolling, the dialogs and the language menu checks use it, and some of them check it
        /// for null first.
        /// </summary>
        public frmMain ViewInstance;
        /// <summary>
        /// Set by ExecuteLoadedCommand when the loaded element is the ucSetting control.
        /// </summary>
        public ucSetting ucSettingViewInstance;

        /// <summary>
        /// Opened and closed by IsMahAppFlyoutOpen. Initialize blanks its authentication keys when
        /// certification fails. Both places check it for null first.
        /// </summary>
        public SettingVM ViewModelSettingVM;

        //////////////////////////////////////////////////////////////////
        #region ListViewの末尾に移動関係                                 //
        //////////////////////////////////////////////////////////////////
        public int UpdateCounter
        {
            // Bound counter in the list-scrolling region. PropertyChanged is raised only when the
            // value differs, and nothing in this class writes to it.
            get { return _UpdateCounter; }
            set
            {
                if (_UpdateCounter == value)
                    return;
                _UpdateCounter = value;
                RaisePropertyChanged();
            }
        }
        private int _UpdateCounter;
        #endregion
        #region ダイアログ...
        /// <summary>
        /// Dialogs in this class go through MahappsAPI.ShowModalMessageExternal rather than through
        /// this coordinator.
        /// </summary>
        public IDialogCoordinator MahAppsDialogCoordinator { get; set; }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 優先度...                                                //
        //////////////////////////////////////////////////////////////////
        public AdvancesEnum AdvancesPriority
        {
            get { return _AdvancesPriority; }
            set
            {
                if (_AdvancesPriority == value)
                    return;
                _AdvancesPriority = value;
                RaisePropertyChanged();

                // A changed priority rebuilds the direction grid. The null check matters because
                // the constructor sets this property from the settings before any ucDirection can
                // have been assigned.
                if (ucDirection != null)
                    ucDirection.UpdateUserControlGridView(false);

            }
        }
        private AdvancesEnum _AdvancesPriority;
        #endregion
        //////////////////////////////////////////////////////////////////
        #region 言語切替...                                              //
        //////////////////////////////////////////////////////////////////
        public LanguageEnum LanguagePriority
        {
            get { return _LanguagePriority; }
            set
            {
                if (_LanguagePriority == value)
                    return;
                _LanguagePriority = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Starts as English and is overwritten from the settings by the constructor. Setting it
        /// does not switch the culture by itself; LanguageChange maps the value to a culture when
        /// the language command runs.
        /// </summary>
        private LanguageEnum _LanguagePriority = LanguageEnum.ENGLISH;
        #endregion
        //////////////////////////////////////////////////////////////////
        #region 確定モード                                                //
        //////////////////////////////////////////////////////////////////
        public ConfirmModeEnum ConfirmMode
        {
            get { return _ConfirmMode; }
            set
            {
                if (_ConfirmMode == value)
                    return;
                _ConfirmMode = value;
                RaisePropertyChanged();

                // Normal and Toggle each pick a suffix text for the work-instruction pane title.
                // Any other mode leaves the previous title text unchanged.
                if (_ConfirmMode == ConfirmModeEnum.Normal)
                    avalonDockTitle_WiMain_add = Properties.Resources.avalonDockTitle_WiMain_Normal;
                else if (_ConfirmMode == ConfirmModeEnum.Toggle)
                    avalonDockTitle_WiMain_add = Properties.Resources.avalonDockTitle_WiMain_Toggle;

                // The grid refresh is skipped during construction, when ucDirection is still null.
                if (ucDirection != null)
                    ucDirection.UpdateUserControlGridView(false);

            }
        }
        /// <summary>
        /// Because the field starts as Normal, a stored setting of Normal makes the constructor's
        /// assignment a no-op. In that case the title keeps its initial avalonDockTitle_WiMain text
        /// rather than the Normal suffix; a stored Toggle changes the title to the Toggle text.
        /// </summary>
        private ConfirmModeEnum _ConfirmMode = ConfirmModeEnum.Normal;

        /// <summary>
        /// Bound title text for the work-instruction pane, chosen by the ConfirmMode setter.
        /// </summary>
        public string avalonDockTitle_WiMain_add
        {
            get { return _avalonDockTitle_WiMain_add; }
            set
            {
                if (_avalonDockTitle_WiMain_add == value)
                    return;
                _avalonDockTitle_WiMain_add = value;
                RaisePropertyChanged();
            }
        }
        private string _avalonDockTitle_WiMain_add = Properties.Resources.avalonDockTitle_WiMain;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 接続方法                                                  //
        //////////////////////////////////////////////////////////////////
        public ConnectedMachineModeEnum ConnectedMachineMode
        {
            get { return _ConnectedMachineMode; }
            set
            {
                if (_ConnectedMachineMode == value)
                    return;
                _ConnectedMachineMode = value;
                RaisePropertyChanged();
            }
        }
        private ConnectedMachineModeEnum _ConnectedMachineMode;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 接続可否                                                  //
        //////////////////////////////////////////////////////////////////
        //サーバー開始/切断。
        public bool IsConnect
        {
            get { return _bConnect; }
            set
            {
                if (_bConnect == value)
                    return;
                _bConnect = value;
                RaisePropertyChanged();

                // Each change is mirrored into the settings object at once. It is written to disk
                // only when Settings.Default.Save runs, which in this class happens in
                // CloseWindow.
                Settings.Default.SettingMainViewModel_bConnect = _bConnect;

                // The CanExecute delegates of these commands read IsConnect, so they are
                // re-queried after each change. Reading these properties also creates the cached
                // command objects if they do not exist yet.
                ConfirmChangeCommand.RaiseCanExecuteChanged();
                ConfirmReleasesCommand.RaiseCanExecuteChanged();
                ConfirmClearCommand.RaiseCanExecuteChanged();

                ToggleCheckChangeCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _bConnect;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 接続可否ラベル表示                                        //
        //////////////////////////////////////////////////////////////////
        public string ConnectLabel
        {
            get { return _ConnectLabel; }
            set
            {
                if (_ConnectLabel == value)
                    return;
                _ConnectLabel = value;
                RaisePropertyChanged();
            }
        }
        private string _ConnectLabel;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 確定モード時のON,OFF                                      //
        //////////////////////////////////////////////////////////////////
        public bool IsConfirmModeToggleCheck
        {
            // Each caller that changes this flag (the constructor, ToggleCheckChangeCommand and a
            // disconnect in Toggle mode) also sets ToggleCheckLabel, ToggleCheckVisualBrush.Visual
            // and ToggleCheckFill to match.
            get { return _IsConfirmModeToggleCheck; }
            set
            {
                if (_IsConfirmModeToggleCheck == value)
                    return;
                _IsConfirmModeToggleCheck = value;
                RaisePropertyChanged();
            }
        }
        private bool _IsConfirmModeToggleCheck=false;

        public string ToggleCheckLabel
        {
            get { return _ToggleCheckLabel; }
            set
            {
                if (_ToggleCheckLabel == value)
                    return;
                _ToggleCheckLabel = value;
                RaisePropertyChanged();
            }
        }
        private string _ToggleCheckLabel = Properties.Resources.MenuItem_ToggleCheck_OFF;

        public VisualBrush ToggleCheckVisualBrush
        {
            get { return _ToggleCheckVisualBrush; }
            set
            {
                if (_ToggleCheckVisualBrush == value)
                    return;
                _ToggleCheckVisualBrush = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Looks up the unchecked check-mark resource while this object is being built, so the
        /// application resources must already hold it. Later code swaps only the brush's Visual and
        /// keeps the same brush object, so no PropertyChanged is raised for ToggleCheckVisualBrush.
        /// </summary>
        private VisualBrush _ToggleCheckVisualBrush = new VisualBrush(Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual);


        public Brush ToggleCheckFill
        {
            get { return _ToggleCheckFill; }
            set
            {
                if (_ToggleCheckFill == value)
                    return;
                _ToggleCheckFill = value;
                RaisePropertyChanged();
            }
        }

        private Brush _ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 表示切替                                                  //
        //////////////////////////////////////////////////////////////////
        public bool bViewWorkInstruction
        {
            get { return _bViewWorkInstruction; }
            set
            {
                if (_bViewWorkInstruction == value)
                    return;
                _bViewWorkInstruction = value;
                RaisePropertyChanged();
                // The pane follows the flag. ShowPane ignores a null pane, so a flag set before
                // the layout has been restored changes only the flag.
                ShowPane(DetailWorkInstructionToolContent, value);
            }
        }
        private bool _bViewWorkInstruction;

        public bool bViewMachine
        {
            get { return _bViewMachine; }
            set
            {
                if (_bViewMachine == value)
                    return;
                _bViewMachine = value;
                RaisePropertyChanged();
                // Shows or hides the captured machine detail pane, if the restored layout supplied
                // one.
                ShowPane(DetailMachineToolContent, value);
            }
        }
        private bool _bViewMachine;

        public bool bViewOutput
        {
            get { return _bViewOutput; }
            set
            {
                if (_bViewOutput == value)
                    return;
                _bViewOutput = value;
                RaisePropertyChanged();
                // Shows or hides the captured output pane, if the restored layout supplied one.
                ShowPane(OutputToolContent, value);
            }
        }
        private bool _bViewOutput;

        /// <summary>
        /// Shows or hides a pane of the View menu, once the layout has handed it in.
        /// </summary>
        private static void ShowPane(LayoutAnchorable pane, bool show)
        {
            if (pane == null)
                return;
            if (show)
                pane.Show();
            else
                pane.Hide();
        }

        public bool IsMahAppFlyoutOpen
        {
            get { return _IsMahAppFlyoutOpen; }
            set
            {
                if (_IsMahAppFlyoutOpen == value)
                    return;
                _IsMahAppFlyoutOpen = value;
                RaisePropertyChanged();

                // Opening or closing the flyout is forwarded to the settings view model when one
                // is attached. Without one, only the flag changes.
                if (ViewModelSettingVM != null)
                {
                    if (_IsMahAppFlyoutOpen)
                        ViewModelSettingVM.Open();
                    else
                        ViewModelSettingVM.Close();
                }
            }
        }
        private bool _IsMahAppFlyoutOpen;

        public bool IsDragging
        {
            get { return _IsDragging; }
            set
            {
                if (_IsDragging == value)
                    return;
                _IsDragging = value;
                RaisePropertyChanged();

                // Only the change from false to true, with an instruction selected, makes the
                // direction control build a sequence plan for that instruction. Ending a drag does
                // nothing beyond the notification.
                if (IsDragging && MainWorkInstruction != null)
                    ucDirection.CreateSequencePlan(MainWorkInstruction);
            }
        }
        private bool _IsDragging;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region AvalonDock                                                //
        //////////////////////////////////////////////////////////////////
        private DispatcherCollection<LogData> _LogList = new DispatcherCollection<LogData>(DispatcherHelper.UIDispatcher);

        /// <summary>
        /// The collection raises its changes through the UI dispatcher, so log entries can be added
        /// from other threads.
        /// </summary>
        public DispatcherCollection<LogData> LogList
        {
            get { return _LogList; }
            set
            {
                if (_LogList == value)
                    return;
                _LogList = value;
                RaisePropertyChanged();
                // Replacing the collection scrolls the log box to its last item, if it has one.
                if (ViewInstance != null && ViewInstance.lbLogOutput.Items.Count != 0)
                {
                    ViewInstance.lbLogOutput.ScrollIntoView(ViewInstance.lbLogOutput.Items[ViewInstance.lbLogOutput.Items.Count - 1]);
                    // Selecting the last index as well moves the highlight to the newest entry,
                    // along with the scroll.
                    ViewInstance.lbLogOutput.SelectedIndex = ViewInstance.lbLogOutput.Items.Count - 1;
                }
            }
        }

        private string _LatestLogger = "";

        public string LatestLogger
        {
            get { return _LatestLogger; }
            set
            {
                if (_LatestLogger == value)
                    return;
                _LatestLogger = value;
                RaisePropertyChanged();

                // The scroll is queued on the window's dispatcher at Background priority, so it
                // waits behind higher-priority work such as layout and rendering. Invoke blocks
                // the caller until the action has run.
                if (ViewInstance != null)
                {
                    ViewInstance.Dispatcher.Invoke(new Action(delegate ()
                    {
                        ViewInstance.lbLogOutput.ScrollIntoView(ViewInstance.lbLogOutput.Items[ViewInstance.lbLogOutput.Items.Count - 1]);
                        // The selection is set to the string itself, so it lands on an item only
                        // if the list box holds an item equal to that string.
                        ViewInstance.lbLogOutput.SelectedItem = _LatestLogger;
                    }), DispatcherPriority.Background);
                }
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 新デザインリスト格納(機械)                                //
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// 機械
        /// </summary>
        public DispatcherCollection<ThreadData> MainThreadDataList
        {
            // Loaded in the constructor from the AllMachineDatas store and written back to the
            // same store in CloseWindow.
            get { return _MainThreadDataList; }
            set
            {
                if (_MainThreadDataList == value)
                    return;
                _MainThreadDataList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<ThreadData> _MainThreadDataList;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 機械リスト...                                            //
        //////////////////////////////////////////////////////////////////
        private DispatcherCollection<EmbMachine> _MainEmbMachineList = new DispatcherCollection<EmbMachine>(DispatcherHelper.UIDispatcher);
        /// <summary>
        /// 機械リスト
        /// </summary>
        public DispatcherCollection<EmbMachine> MainEmbMachineList
        {
            // Machines known to this view model. ConnectChange refuses to connect while this list
            // is not empty, and the delete rules look machines up in it by pmsMachineName.
            get { return _MainEmbMachineList; }
            set
            {
                if (_MainEmbMachineList == value)
                    return;
                _MainEmbMachineList = value;
                RaisePropertyChanged();
            }
        }
        public void MachinListCheck()
        {
            int i = 0;
            foreach (var machine in MainEmbMachineList)
            {
                if (!MainEmbMachineList[i].Equals(machine))
                {
                    long id_in = machine.ID;
                    long id_out = MainEmbMachineList[i].ID;
                }
            }
        }
        /// <summary>
        /// 選択中の機械情報
        /// </summary>
        private EmbMachine _MainEmbMachine;
        /// <summary>
        /// The selected machine. Nothing in this class reads it; it is bound state only.
        /// </summary>
        public EmbMachine MainEmbMachine
        {
            get { return _MainEmbMachine; }
            set
            {
                if (_MainEmbMachine == value)
                    return;
                _MainEmbMachine = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 作業指示書リスト                                          //
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// 作業指示リスト
        /// </summary>
        public DispatcherCollection<WorkInstruction> MainWorkInstructionList
        {
            // Loaded in the constructor. OpenWorkInstructionView adds to it and
            // DeleteWorkInstruction removes from it, and each change is serialized at once.
            get { return _MainWorkInstructionList; }
            set
            {
                if (_MainWorkInstructionList == value)
                    return;
                _MainWorkInstructionList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<WorkInstruction> _MainWorkInstructionList;

        /// <summary>
        /// 選択中部作業指示書情報
        /// </summary>
        public WorkInstruction MainWorkInstruction
        {
            get { return _MainWorkInstruction; }
            set
            {
                if (_MainWorkInstruction == value)
                    return;
                _MainWorkInstruction = value;

                RaisePropertyChanged();
                // Both commands read the selected instruction's status and machine name in
                // CanExecute, so they are re-queried whenever the selection changes.
                EditWorkInstructionCommand.RaiseCanExecuteChanged();
                DeleteWorkInstructionCommand.RaiseCanExecuteChanged();
            }
        }
        private WorkInstruction _MainWorkInstruction;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 枠情報リスト
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// 枠情報リスト
        /// </summary>
        public DispatcherCollection<FrameData> MainFrameDataList
        {
            // Seeded with the built-in frames when the saved list is empty. It is also passed to
            // Calculation.ExpectedTimeMinOutMachine when a forced deletion is handled locally.
            get { return _MainFrameDataList; }
            set
            {
                if (_MainFrameDataList == value)
                    return;
                _MainFrameDataList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<FrameData> _MainFrameDataList;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 布地情報リスト
        //////////////////////////////////////////////////////////////////
        public DispatcherCollection<Fabric> MainFabricDataList
        {
            get { return _MainFabricDataList; }
            set
            {
                if (_MainFabricDataList == value)
                    return;
                _MainFabricDataList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<Fabric> _MainFabricDataList;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 副資材リスト
        //////////////////////////////////////////////////////////////////
        public DispatcherCollection<SubMaterial> MainSubMaterialDataList
        {
            get { return _MainSubMaterialDataList; }
            set
            {
                if (_MainSubMaterialDataList == value)
                    return;
                _MainSubMaterialDataList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<SubMaterial> _MainSubMaterialDataList;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region シート作成Reportリスト
        //////////////////////////////////////////////////////////////////
        public DispatcherCollection<Report> MainReportList
        {
            get { return _MainReportList; }
            set
            {
                if (_MainReportList == value)
                    return;
                _MainReportList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<Report> _MainReportList;
        /// <summary>
        /// Plain auto-property: replacing the collection raises no change notification. It is still
        /// loaded and saved with the other lists.
        /// </summary>
        public DispatcherCollection<ReportMachineTick> MainReportMachineTickList { get; set; }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region スレッド格納
        //////////////////////////////////////////////////////////////////
        public DispatcherCollection<ClientTcpIp> ThreadClientMachineList { get; set; }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region メーカー格納
        //////////////////////////////////////////////////////////////////
        public DispatcherCollection<ThreadData> AllMakerThreadDataList
        {
            // Replaced by SerializeClass.CreateMakerThreadDataBase() in the constructor when the
            // saved list is empty.
            get { return _AllMakerThreadDataList; }
            set
            {
                if (_AllMakerThreadDataList == value)
                    return;
                _AllMakerThreadDataList = value;
                RaisePropertyChanged();
            }
        }
        private DispatcherCollection<ThreadData> _AllMakerThreadDataList;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region ユーザーリスト
        //////////////////////////////////////////////////////////////////
        private DispatcherCollection<EmbMachineUserAccount> _UserAccountList = new DispatcherCollection<EmbMachineUserAccount>(DispatcherHelper.UIDispatcher);
        /// <summary>
        /// Created empty on the UI dispatcher. Nothing in this class loads it or saves it.
        /// </summary>
        public DispatcherCollection<EmbMachineUserAccount> UserAccountList
        {
            get { return _UserAccountList; }
            set
            {
                if (_UserAccountList == value)
                    return;
                _UserAccountList = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region ローディング                                              //
        //////////////////////////////////////////////////////////////////
        public MainVM()
        {
            // Each result is cast straight to its collection type, and some have Count read at
            // once. Deserialize therefore has to return a collection of the matching type: a
            // different type makes the cast throw, and null fails at the Count check.
            MainThreadDataList = (DispatcherCollection<ThreadData>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllMachineDatas);
            MainFrameDataList = (DispatcherCollection<FrameData>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllFramDatas);
            // An empty saved frame list is filled with the built-in frames, and CloseWindow then
            // saves them like any other frames.
            if (MainFrameDataList.Count == 0)
            {
                foreach (var frame in BuiltInFrameDatas.Create())
                {
                    MainFrameDataList.Add(frame);
                }
            }
            MainFabricDataList = (DispatcherCollection<Fabric>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllFabricDatas);
            MainSubMaterialDataList = (DispatcherCollection<SubMaterial>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllSubMaterialDatas);
            MainWorkInstructionList = (DispatcherCollection<WorkInstruction>)SerializeClass.Deserialize(CodeSerialAndDeserial.WorkInstructionDatas);
            MainReportList = (DispatcherCollection<Report>)SerializeClass.Deserialize(CodeSerialAndDeserial.AllReportDatas);
            MainReportMachineTickList = (DispatcherCollection<ReportMachineTick>)SerializeClass.Deserialize(CodeSerialAndDeserial.ReportmachineTick);
            AllMakerThreadDataList = (DispatcherCollection<ThreadData>)SerializeClass.Deserialize(CodeSerialAndDeserial.MakerThreadDatas);
            // An empty maker list is replaced as a whole rather than filled, so the new collection
            // comes from CreateMakerThreadDataBase.
            if (AllMakerThreadDataList.Count == 0)
            {
                AllMakerThreadDataList = (DispatcherCollection<ThreadData>)SerializeClass.CreateMakerThreadDataBase();
            }

            // Reload drops any unsaved setting changes held in memory, so the values below are the
            // ones last saved to disk.
            Settings.Default.Reload();
            // These go through the property setters. AdvancesPriority and ConfirmMode skip their
            // grid refresh because ucDirection is still null, and ConfirmMode may set the pane
            // title suffix.
            AdvancesPriority = (AdvancesEnum)Settings.Default.SettingAdvancesPriority;
            LanguagePriority = (LanguageEnum)Settings.Default.SettingLanguageCode;
            ConfirmMode = (ConfirmModeEnum)Settings.Default.SettingConfirmMode;
            ConnectedMachineMode = (ConnectedMachineModeEnum)Settings.Default.SettingConnectedMachineMode;

            // Writes the same value back into the settings and re-queries the command objects,
            // creating them. The server is not started here; Initialize does that.
            this.IsConnect = Settings.Default.SettingMainViewModel_bConnect;

            if (IsConnect)
                ConnectLabel = Properties.Resources.MainViewModel_ConnectLabel_Connect;
            else
                ConnectLabel = Properties.Resources.MainViewModel_ConnectLabel_Disconnect;

            dispatcher = Dispatcher.CurrentDispatcher;

            //Loaded
            LoadedCommand = new DelegateCommand<object>(ExecuteLoadedCommand);

            //スタイル変更
            ThemeManager.ChangeAppStyle(
                Application.Current,
                ThemeManager.GetAccent(Settings.Default.StyleAccent),
                ThemeManager.GetAppTheme(Settings.Default.StyleAppTheme));

            // ViewInstance is still null at this point, so only the culture is applied: no restart
            // dialog is shown and no menu item is checked.
            LanguageChange();

            // Created on the UI dispatcher. It holds the client connections that disconnect and
            // CloseWindow stop and clear.
            this.ThreadClientMachineList = new DispatcherCollection<ClientTcpIp>(DispatcherHelper.UIDispatcher);

            // Each flag changes from false to true here, so each setter re-queries its open
            // command, which creates it.
            IsShowCreateWorkInstructionWindow = true;
            IsShowEditDesignWindow = true;
            IsShowReportWindow = true;
            IsShowDataBaseWindow = true;

            // In any mode other than Normal, the toggle state is inverted once. The flag starts
            // false, so the else branch runs here and sets the checked label, icon and fill.
            if (Settings.Default.SettingConfirmMode != (int)ConfirmModeEnum.Normal)
            {
                if (IsConfirmModeToggleCheck)
                {
                    IsConfirmModeToggleCheck = false;
                    ToggleCheckLabel = Properties.Resources.MenuItem_ToggleCheck_OFF;
                    ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual;
                    ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
                }
                else
                {
                    IsConfirmModeToggleCheck = true;
                    ToggleCheckLabel = Properties.Resources.MenuItem_ToggleCheck_ON;
                    ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick") as Visual;
                    ToggleCheckFill = Application.Current.FindResource("CheckmarkFill") as Brush;
                }
            }


        }
        /// <summary>
        /// 画面起動時の初期化
        /// </summary>
        public void Initialize()
        {
            // Creates the server on the first call and starts listening only if the restored
            // IsConnect is true. ucDirection must already be set, because its grid is refreshed
            // without a check.
            if (server == null)
                server = new Server(this);
            if (IsConnect)
                ServerStart(server);

            ucDirection.UpdateUserControlGridView(false);

            // Read again so the certification dialog below is owned by the main window as it
            // exists now.
            Metro = Application.Current.MainWindow as MetroWindow;
            // When the settings do not record certification, SerializeClass.SerializeCertification
            // decides. A false result shows the unlock message and empties the three
            // authentication key fields of an attached settings view model.
            if (!Settings.Default.SettingCertification) //if Certification 
            {
                if (!SerializeClass.SerializeCertification())//if this pc status is lock
                {
                    MahappsAPI.ShowModalMessageExternal(Metro, Properties.Resources.MessageBox_Title_Certification
                        , Properties.Resources.MessageBox_Msg_CertificationUnlock01 + "\r\n" + Properties.Resources.MessageBox_Msg_CertificationUnlock02);

                    if (ViewModelSettingVM != null)
                    {
                        this.ViewModelSettingVM.AuthenticationKey1 = string.Empty;
                        this.ViewModelSettingVM.AuthenticationKey2 = string.Empty;
                        this.ViewModelSettingVM.AuthenticationKey3 = string.Empty;
                    }

                }
            }
        }
        /// <summary>
        /// SERVER STARTUP
        /// </summary>
        /// <param name="server"></param>
        public async void ServerStart(Server server)
        {
            // async void: callers such as Initialize and ConnectChange continue before listening
            // has started, and any exception from server.ServerStart is caught here, not by them.
            // Nothing is started while IsConnect is false.
            if (server == null) { return; }
            if (IsConnect)
            {
                try
                {
                    // Awaited inside try, so a failed start lands in the catch below, which resets
                    // the flag and the label.
                    await server.ServerStart();
                }
                catch
                {
                    // The server could not listen (the log says why), so the flag and label say
                    // disconnected.
                    IsConnect = false;
                    ConnectLabel = Properties.Resources.MainViewModel_ConnectLabel_Disconnect;
                }
            }
        }
        #endregion

        #region (hidden)Logイベント
        //////////////////////////////////////////////////////////////////
        #region (hidden)Logイベント_add                                   //
        //////////////////////////////////////////////////////////////////
        private void LogListEventChanged(object sender, PropertyChangedEventArgs e)
        {
            // Scrolls the log list box to its last item when the window is known and the list is
            // not empty. The sender and the event arguments are not used.
            if (ViewInstance != null)
            {
                if (ViewInstance.lbLogOutput.Items.Count != 0)
                {
                    ViewInstance.lbLogOutput.ScrollIntoView(ViewInstance.lbLogOutput.Items[ViewInstance.lbLogOutput.Items.Count - 1]);
                }
            }
        }
        #endregion
        #endregion

        //////////////////////////////////////////////////////////////////
        #region Window Close時の処理                                      //
        //////////////////////////////////////////////////////////////////
        public ViewModelCommand CloseCommand
        {
            get
            {
                // Created once and cached, so each read returns the same command bound to
                // CloseWindow.
                if (_CloseCommand == null)
                {
                    _CloseCommand = new ViewModelCommand(CloseWindow);
                }
                return _CloseCommand;
            }
        }
        private ViewModelCommand _CloseCommand;
        
        /// <summary>
        /// The order matters. All lists are serialized and the settings saved before the server and
        /// client threads are stopped. The close message goes last, through BeginInvoke on the UI
        /// dispatcher, so it runs after this method has returned.
        /// </summary>
        public void CloseWindow()
        {
            //データベース保存
            SerializeClass.Serialize(CodeSerialAndDeserial.AllMachineDatas, MainThreadDataList);
            SerializeClass.Serialize(CodeSerialAndDeserial.AllFramDatas, MainFrameDataList);
            SerializeClass.Serialize(CodeSerialAndDeserial.AllFabricDatas, MainFabricDataList);
            SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, MainWorkInstructionList);
            SerializeClass.Serialize(CodeSerialAndDeserial.AllReportDatas, MainReportList);
            SerializeClass.Serialize(CodeSerialAndDeserial.ReportmachineTick, MainReportMachineTickList);
            SerializeClass.Serialize(CodeSerialAndDeserial.MakerThreadDatas, AllMakerThreadDataList);
            SerializeClass.Serialize(CodeSerialAndDeserial.AllSubMaterialDatas, MainSubMaterialDataList);

            Settings.Default.SettingAdvancesPriority = (int)AdvancesPriority;
            Settings.Default.SettingLanguageCode = (int)LanguagePriority;
            // The connection flag is saved before IsConnect is cleared further down. The false
            // value that the setter later mirrors into the settings is not saved by this method,
            // so a session that was connected at close starts connected next time.
            Settings.Default.SettingMainViewModel_bConnect = this.IsConnect;
            Settings.Default.Save();

            if (server != null)
            {
                // Each client is forced to stop and its thread is joined one after another, so
                // CloseWindow blocks until every client thread has ended. Only then are the list
                // cleared and the server closed.
                foreach (var machineThread in ThreadClientMachineList)
                {
                    machineThread.ForceBlocking();
                    machineThread.myThread.Join();
                }
                ThreadClientMachineList.Clear();
                server.ServerClosed();
            }
            server = null;
            IsConnect = false;
            // Queued rather than raised directly. The messenger key "WindowAction" must match the
            // window's close trigger.
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() => Messenger.Raise(new WindowActionMessage(WindowAction.Close, "WindowAction"))));
        }
        #endregion

        #region Activate状態の変更を受け取る(初期化などできます)
        //////////////////////////////////////////////////////////////////
        #region Activate状態の変更を受け取る                              //
        //////////////////////////////////////////////////////////////////
        public ICommand ActivatedCommand
        {
            // A new command object is built on every read and points at an empty handler.
            get { return new DelegateCommand<object>(ExecuteActivatedCommand); }
        }

        /// <summary>
        /// Empty handler: activating the window causes no work here.
        /// </summary>
        private void ExecuteActivatedCommand(object parameter)
        {
        }
        #endregion
        #endregion

        #region IsOpenVisibilityVisibleだったら起動できる
        //////////////////////////////////////////////////////////////////
        #region 作業指示書作成...
        //////////////////////////////////////////////////////////////////
        public bool IsShowCreateWorkInstructionWindow
        {
            get { return _bShowCreateWorkInstructionWindow; }
            set
            {
                if (_bShowCreateWorkInstructionWindow == value)
                    return;
                _bShowCreateWorkInstructionWindow = value;
                RaisePropertyChanged();
                // The open command reads this flag in CanExecute, so it is re-queried on every
                // change; the other three flags below do the same for their own commands.
                OpenWorkInstructionCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _bShowCreateWorkInstructionWindow;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region デザイン編集...
        //////////////////////////////////////////////////////////////////
        public bool IsShowEditDesignWindow
        {
            get { return _bShowEditDesignWindow; }
            set
            {
                if (_bShowEditDesignWindow == value)
                    return;
                _bShowEditDesignWindow = value;
                RaisePropertyChanged();
                OpenDesignEditCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _bShowEditDesignWindow;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region レポート表示...
        //////////////////////////////////////////////////////////////////
        public bool IsShowReportWindow
        {
            get { return _bShowReportWindow; }
            set
            {
                if (_bShowReportWindow == value)
                    return;
                _bShowReportWindow = value;
                RaisePropertyChanged();
                OpenReportCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _bShowReportWindow;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region データベース送信...
        //////////////////////////////////////////////////////////////////
        public bool IsShowDataBaseWindow
        {
            get { return _bShowDataBaseWindow; }
            set
            {
                if (_bShowDataBaseWindow == value)
                    return;
                _bShowDataBaseWindow = value;
                RaisePropertyChanged();
                OpenSendDataBaseCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _bShowDataBaseWindow;
        #endregion

        #endregion

        #region コマンド
        //////////////////////////////////////////////////////////////////
        #region レイアウト/Window系のメソッドをコマンド化                  //
        //////////////////////////////////////////////////////////////////
        public ViewModelCommand OpenAboutCommand
        {
            // These three build a new command object on every read and have no CanExecute. Unlike
            // the cached commands below, they cannot be re-queried.
            get { return new ViewModelCommand(OpenAbout); }
        }
        public ViewModelCommand OpenSettingCommand
        {
            get { return new ViewModelCommand(OpenSetting); }
        }
        public ViewModelCommand OpenAccentStyleCommand
        {
            get { return new ViewModelCommand(OpenAccentStyle); }
        }

        public ViewModelCommand OpenDesignEditCommand
        {
            get
            {
                // Cached so that RaiseCanExecuteChanged from IsShowEditDesignWindow reaches the
                // same instance the view is bound to.
                if (_OpenDesignEditCommand == null)
                {
                    _OpenDesignEditCommand = new ViewModelCommand(OpenDesignView, OpenDesignViewCanExecute);
                }
                return _OpenDesignEditCommand;
            }
        }
        private ViewModelCommand _OpenDesignEditCommand;
        public ViewModelCommand OpenReportCommand
        {
            get
            {
                if (_OpenReportCommand == null)
                {
                    // Each run opens a new ReportVM through the application's ShowView. It is
                    // enabled only while IsShowReportWindow is true.
                    _OpenReportCommand = new ViewModelCommand(() =>
                    {
                        ((App)Application.Current).ShowView(new ReportVM(this));
                    }, () => { return this.IsShowReportWindow; });
                }
                return _OpenReportCommand;
            }
        }
        private ViewModelCommand _OpenReportCommand;


        public ViewModelCommand OpenWorkInstructionCommand
        {
            get
            {
                if (_OpenWorkInstructionCommand == null)
                {
                    _OpenWorkInstructionCommand = new ViewModelCommand(OpenWorkInstructionView, OpenWorkInstructionViewCanExecute);
                }
                return _OpenWorkInstructionCommand;
            }
        }

        public ViewModelCommand EditWorkInstructionCommand
        {
            get
            {
                if (_EditWorkInstructionCommand == null)
                {
                    _EditWorkInstructionCommand = new ViewModelCommand(EditWorkInstruction, EditWorkInstructionCanExecute);
                }
                return _EditWorkInstructionCommand;
            }
        }

        public ViewModelCommand DeleteWorkInstructionCommand
        {
            get
            {
                if (_DeleteWorkInstructionCommand == null)
                {
                    // Delete is refused for status 3. For status 1 it is also refused when the
                    // instruction names a machine in MainEmbMachineList whose iMachineStatus is 8,
                    // 3, 4 or 255. Every other case is allowed, including status 1 with no machine
                    // name or an unknown machine. Example: status 1 on a machine with
                    // iMachineStatus 2 returns true, and a null selection returns false.
                    _DeleteWorkInstructionCommand = new ViewModelCommand(DeleteWorkInstruction, () =>
                    {
                        if (MainWorkInstruction == null) { return false; }

                        if (MainWorkInstruction.wiStatus == 3) //作業指示書がエラーの時削除不可
                        {
                            return false;
                        }
                        else if (MainWorkInstruction.wiStatus == 1)
                        {

                            if (MainWorkInstruction.wiMachineName != string.Empty)
                            {
                                // Only the first machine whose pmsMachineName equals the
                                // instruction's machine name is checked; any later duplicates are
                                // ignored.
                                EmbMachine MachineData = MainEmbMachineList.Where(x => x.pmsMachineName == MainWorkInstruction.wiMachineName).FirstOrDefault();

                                if (MachineData != null)
                                {
                                    if (MachineData.iMachineStatus == 8)
                                    {
                                        return false;
                                    }
                                    else if (MachineData.iMachineStatus == 3)
                                    {
                                        return false;
                                    }
                                    else if (MachineData.iMachineStatus == 4)
                                    {
                                        return false;
                                    }
                                    else if (MachineData.iMachineStatus == 255)
                                    {
                                        return false;
                                    }
                                }

                                return true;
                            }
                            return true;
                        }

                        return true;

                    });
                }
                return _DeleteWorkInstructionCommand;
            }
        }

        public ViewModelCommand OpenSendDataBaseCommand
        {
            get
            {
                if (_OpenSendDataBaseCommand == null)
                {
                    // Each run opens a new SendDataBaseVM through ShowView. It is enabled only
                    // while IsShowDataBaseWindow is true.
                    _OpenSendDataBaseCommand = new ViewModelCommand(() =>
                    {
                        ((App)Application.Current).ShowView(new SendDataBaseVM(this));
                    }, () => { return IsShowDataBaseWindow; });

                }
                return _OpenSendDataBaseCommand;
            }
        }

        private ViewModelCommand _OpenWorkInstructionCommand;
        private ViewModelCommand _EditWorkInstructionCommand;
        private ViewModelCommand _DeleteWorkInstructionCommand;
        private ViewModelCommand _OpenSendDataBaseCommand;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 接続切り替えコマンド様......                              //
        //////////////////////////////////////////////////////////////////
        public ViewModelCommand ConnectChangeCommand
        {
            get { return new ViewModelCommand(ConnectChange); }
        }

        /// <summary>
        /// Acts on the current value of IsConnect rather than flipping it: true starts the server
        /// and false stops it. Only the disconnect branch touches the toggle state.
        /// </summary>
        public void ConnectChange()
        {
            if (IsConnect == true) //接続
            {
                // While any machine is still listed, connecting is refused. IsConnect ^ IsConnect
                // is false for either value, so the flag is cleared, which re-queries the
                // commands, and a wait message is shown.
                if (MainEmbMachineList.Count != 0)
                {
                    IsConnect = IsConnect ^ IsConnect;
                    MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Wait, Properties.Resources.MessageBox_Msg_ConnectionStartingWait);
                    return;
                }

                // A fresh server is made if an earlier disconnect set it to null. The label says
                // connected before ServerStart runs; if the start fails, ServerStart's catch
                // resets both the flag and the label.
                if (server == null)
                    server = new Server(this);
                ConnectLabel = Properties.Resources.MainViewModel_ConnectLabel_Connect;
                ServerStart(server);
            }
            else  //切断
            {
                ConnectLabel = Properties.Resources.MainViewModel_ConnectLabel_Disconnect;
                if (server != null)
                {

                    // The server is closed first. Then each client is forced to stop without
                    // waiting for its thread, unlike CloseWindow, which joins the threads, and the
                    // list is emptied.
                    server.ServerClosed();
                    foreach (var connecting_machine in ThreadClientMachineList)
                    {
                        connecting_machine.ForceBlocking();
                    }

                    ThreadClientMachineList.Clear();
                }
                server = null;
                // In Toggle mode a disconnect turns the toggle off with its unchecked label, icon
                // and black fill. This is the only place that also sets the brush's Stretch to
                // Fill.
                if (ConfirmMode == ConfirmModeEnum.Toggle)
                {
                    ToggleCheckLabel = Properties.Resources.MenuItem_ToggleCheck_OFF;
                    IsConfirmModeToggleCheck = false;
                    ToggleCheckVisualBrush.Stretch = Stretch.Fill;
                    ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual;
                    ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
                }

            }
        }

        //接続状態で「ON」
        public bool ConnectionCanExecute()
        {
            // Returns IsConnect; the release and clear commands use it as their CanExecute.
            if (IsConnect == true)
            {
                return true;
            }
            return false;
        }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 優先度切り替えコマンド様...                               //
        //////////////////////////////////////////////////////////////////

        /// <summary>
        /// 優先度切り替えコマンドの変換
        /// </summary>
        public ViewModelCommand PriorityChangeCommand
        {
            get { return new ViewModelCommand(PriorityChange); }
        }

        /// <summary>
        /// 優先度切り替え変更コマンド
        /// </summary>
        public void PriorityChange()
        {
            // Refreshes the grid without a new value. The AdvancesPriority setter already
            // refreshes it when the priority actually changes.
            ucDirection.UpdateUserControlGridView(false);
        }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 言語切替様......                                         //
        //////////////////////////////////////////////////////////////////
        public ViewModelCommand LanguageChangeCommand
        {
            get { return new ViewModelCommand(LanguageChange); }
        }

        /// <summary>
        /// The restart warning appears only once the window exists, and it is shown before the
        /// culture changes. ResourceService switches the culture, and the matching menu item is
        /// checked. Any value other than Japanese, including unknown ones, falls back to en-US with
        /// the English item checked.
        /// </summary>
        public void LanguageChange()
        {
            if (ViewInstance != null)
            {
                MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Caution, Properties.Resources.MessageBox_Msg_Restart_App);
            }
            // The culture follows LanguagePriority, so the property has to be set before this runs
            // for the new choice to take effect.
            switch (LanguagePriority)
            {
                case LanguageEnum.ENGLISH:
                    ResourceService.Current.ChangeCulture("en-US");
                    if (ViewInstance != null)
                    {
                        ViewInstance.menuItemIndex_LANG_ENG.IsChecked = true;
                    }
                    break;
                case LanguageEnum.JAPANESE:
                    ResourceService.Current.ChangeCulture("ja-JP");
                    if (ViewInstance != null)
                    {
                        ViewInstance.menuItemIndex_LANG_JPN.IsChecked = true;
                    }
                    break;
                default:
                    ResourceService.Current.ChangeCulture("en-US");
                    if (ViewInstance != null)
                    {
                        ViewInstance.menuItemIndex_LANG_ENG.IsChecked = true;
                    }
                    break;
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////
        #region 確定モード換切錯切り替えコマンド様...                      //
        //////////////////////////////////////////////////////////////////
        public ViewModelCommand ConfirmChangeCommand
        {
            get
            {
                if (_ConfirmChangeCommand == null)
                {
                    // In every direction, members are renumbered 1, 2, 3 and so on in list order,
                    // and any member still at status 0 becomes ReadOnlyStaff. Members with other
                    // statuses are renumbered but keep their status. Example: statuses [2, 0, 0]
                    // end with sequence numbers 1, 2, 3 and statuses [2, ReadOnlyStaff,
                    // ReadOnlyStaff].
                    _ConfirmChangeCommand = new ViewModelCommand(() =>
                    {
                        foreach (var DirectionSelect in ucDirection.DirectionItems)
                        {
                            uint now_num = 0x01;
                            foreach (var Select in DirectionSelect.WorkInstructionMember)
                            {
                                Select.wiSequenceNumber = now_num;
                                now_num++;

                                if (Select.wiStatus == 0)
                                    Select.wiStatus = (int)WorkInstructionStatusEnum.ReadOnlyStaff;//Direction
                            }
                        }
                    }, () =>
                    {
                        // Enabled only when certification is recorded in the settings and the
                        // server is connected.
                        if (Settings.Default.SettingCertification == true) //if Certification 
                        {
                            return IsConnect;
                        }
                        return false;
                    });
                }
                return _ConfirmChangeCommand;
            }
        }
        private ViewModelCommand _ConfirmChangeCommand;

        public DelegateCommand<object> ConfirmChangePerCommand
        {
            get
            {
                if (_ConfirmChangePerCommand == null)
                {
                    // Same numbering as ConfirmChangeCommand, applied to the single direction
                    // passed as the parameter. A parameter that is not a BindingDirection does
                    // nothing.
                    _ConfirmChangePerCommand = new DelegateCommand<object>(x =>
                    {
                        BindingDirection DirectionSelect = x as BindingDirection;
                        if (DirectionSelect == null)
                            return;

                        uint now_num = 0x01;
                        foreach (var Select in DirectionSelect.WorkInstructionMember)
                        {
                            Select.wiSequenceNumber = now_num;
                            now_num++;

                            if (Select.wiStatus == 0)
                                Select.wiStatus = (int)WorkInstructionStatusEnum.ReadOnlyStaff;//Direction
                        }
                    }, x =>
                    {
                        // Refused for a non-direction parameter, an empty member list, a missing
                        // certification or a disconnected state, checked in that order.
                        BindingDirection DirectionSelect = x as BindingDirection;
                        if (DirectionSelect == null)
                            return false;
                        if (DirectionSelect.WorkInstructionMember.Count == 0)
                            return false;
                        if (!Settings.Default.SettingCertification) //if Certification 
                            return false;
                        return IsConnect;
                    });
                }
                return _ConfirmChangePerCommand;
            }
        }
        private DelegateCommand<object> _ConfirmChangePerCommand;

        public ViewModelCommand ToggleCheckChangeCommand
        {
            get
            {
                if (_ToggleCheckChangeCommand == null)
                {
                    // Turning the toggle off returns right after updating the visuals and leaves
                    // sequence numbers and statuses as they are. Only turning it on renumbers
                    // every direction the way ConfirmChangeCommand does.
                    _ToggleCheckChangeCommand = new ViewModelCommand(() =>
                    {
                        if (IsConfirmModeToggleCheck)
                        {
                            IsConfirmModeToggleCheck = false;
                            ToggleCheckLabel = Properties.Resources.MenuItem_ToggleCheck_OFF;
                            ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual;
                            ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
                            return;
                        }
                        else
                        {
                            IsConfirmModeToggleCheck = true;
                            ToggleCheckLabel = Properties.Resources.MenuItem_ToggleCheck_ON;
                            ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick") as Visual;
                            ToggleCheckFill = Application.Current.FindResource("CheckmarkFill") as Brush;
                        }
                        foreach (var DirectionSelect in ucDirection.DirectionItems)
                        {
                            uint now_num = 0x01;
                            foreach (var Select in DirectionSelect.WorkInstructionMember)
                            {
                                Select.wiSequenceNumber = now_num;
                                now_num++;

                                if (Select.wiStatus == 0)
                                    Select.wiStatus = (int)WorkInstructionStatusEnum.ReadOnlyStaff;//Direction
                            }
                        }
                    }, () =>
                    {
                        if (Settings.Default.SettingCertification == true) //if Certification 
                        {
                            return IsConnect;
                        }
                        return false;
                    });
                }
                return _ToggleCheckChangeCommand;
            }
        }
        private ViewModelCommand _ToggleCheckChangeCommand;

        #endregion


        //////////////////////////////////////////////////////////////////
        #region 確定・解除・クリア...コマンド様                           //
        //////////////////////////////////////////////////////////////////
        public ViewModelCommand ConfirmReleasesCommand
        {
            get
            {
                if (_ConfirmReleasesCommand == null)
                {
                    // Enabled only while connected, through ConnectionCanExecute.
                    _ConfirmReleasesCommand = new ViewModelCommand(ConfirmReleases, ConnectionCanExecute);
                }
                return _ConfirmReleasesCommand;
            }
        }

        public void ConfirmReleases()
        {


            if (MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Confirmation, Properties.Resources.MessageBox_Msg_EditTask_Releases, MessageDialogStyle.AffirmativeAndNegative, new MetroDialogSettings()
            {
                AffirmativeButtonText = Properties.Resources.MessageBox_Button_Yes,
                NegativeButtonText = Properties.Resources.MessageBox_Button_No,
                AnimateHide = true,
                AnimateShow = true,
                ColorScheme = MetroDialogColorScheme.Theme
            }) == MessageDialogResult.Affirmative)
            {
                // After a Yes answer, every member whose status is neither 3 nor 1 is reset to
                // sequence 0, status 0 and an empty progress bar. The members stay in their
                // direction lists, and the grid is not refreshed here.
                foreach (var DirectionSelect in ucDirection.DirectionItems)
                {
                    foreach (var Select in DirectionSelect.WorkInstructionMember)
                    {
                        if (Select.wiStatus != 3 && Select.wiStatus != 1)
                        {
                            Select.wiSequenceNumber = 0x00;
                            Select.wiStatus = 0x00;
                            Select.ProgressBar_Value = 0;
                        }

                    }
                }
            }
        }

        public ViewModelCommand ConfirmClearCommand
        {
            get
            {
                if (_ConfirmClearCommand == null)
                {
                    _ConfirmClearCommand = new ViewModelCommand(ConfirmClear, ConnectionCanExecute);
                }
                return _ConfirmClearCommand;
            }
        }

        public void ConfirmClear()
        {

            if (MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Confirmation, Properties.Resources.MessageBox_Msg_EditTask_Clear, MessageDialogStyle.AffirmativeAndNegative, new MetroDialogSettings()
            {
                AffirmativeButtonText = Properties.Resources.MessageBox_Button_Yes,
                NegativeButtonText = Properties.Resources.MessageBox_Button_No,
                AnimateHide = true,
                AnimateShow = true,
                ColorScheme = MetroDialogColorScheme.Theme
            }) == MessageDialogResult.Affirmative)
            {

                // After Yes, each member whose status is neither 3 nor 1 is removed. Its
                // wiPlanTime comes off AllMemberTime, it is passed to WashingWorkInstruction, and
                // i is stepped back so the element that moves into slot i is still checked.
                // Example: statuses [0, 1, 0] lose index 0 and then the former third member,
                // leaving only the status-1 member.
                foreach (var DirectionSelect in ucDirection.DirectionItems)
                {
                    for (int i = 0; i < DirectionSelect.WorkInstructionMember.Count; i++)
                    {
                        if (DirectionSelect.WorkInstructionMember[i].wiStatus != 3 && DirectionSelect.WorkInstructionMember[i].wiStatus != 1)
                        {
                            DirectionSelect.AllMemberTime -= DirectionSelect.WorkInstructionMember[i].wiPlanTime;
                            WorkInstruction wi = DirectionSelect.WorkInstructionMember[i];
                            ucWorkInstructionList.WashingWorkInstruction(ref wi);
                            DirectionSelect.WorkInstructionMember.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }
        private ViewModelCommand _ConfirmReleasesCommand;
        private ViewModelCommand _ConfirmClearCommand;
        #endregion

        //////////////////////////////////////////////////////////////////
        #region メニューバー用ViewOpenコマンド様                          //
        //////////////////////////////////////////////////////////////////
        #region レイアウト/Window系のメソッド
        public void OpenAbout()
        {
            // Raises a transition under the key OpenAboutCommand with a new AccentStyleVM. The
            // view decides which window that key opens.
            TransitionMessage msg = new TransitionMessage(new AccentStyleVM(), "OpenAboutCommand");
            Messenger.Raise(msg);
        }
        public void OpenSetting()
        {
            // SettingVM receives whether a Shift key is held at the moment the settings open, read
            // through IsUraKeyPressed.
            TransitionMessage msg = new TransitionMessage(new SettingVM(this, this.IsUraKeyPressed), "OpenSettingCommand");
            Messenger.Raise(msg);
        }

        public void OpenAccentStyle()
        {
            TransitionMessage msg = new TransitionMessage(new AccentStyleVM(), "OpenAccentStyleCommand");
            Messenger.Raise(msg);
        }
        /// <summary>
        /// The dialog opens on the filter index saved last time. The chosen index is stored back
        /// even when the dialog is cancelled, and Save in CloseWindow persists it.
        /// </summary>
        public void OpenDesignView()
        {
            //デザイン入力
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.FilterIndex = Settings.Default.SettingMainViewModel_OpenDesign;

            ofd.Filter = Properties.Resources.DesignOpenFilter;

            bool? result = ofd.ShowDialog();
            Settings.Default.SettingMainViewModel_OpenDesign = ofd.FilterIndex;

            if (result == true)
            {
                string filename = ofd.FileName;
                bool flag = true;
                Stitch sth = new Stitch();
                // Opened read-only and read into one buffer. The design window opens only if flag
                // is still true after the checks.
                using (Stream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    //ファイルサイズ
                    byte[] bytes = new byte[fs.Length];

                    string extension = Path.GetExtension(filename);
                    // For these three extensions the stream is moved past its first 512 bytes
                    // before reading.
                    if (extension.Equals(".DST", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".DSB", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".DSZ", StringComparison.CurrentCultureIgnoreCase))
                    {
                        //シーク位置を指定する。
                        fs.Seek(512, SeekOrigin.Begin);
                    }
                    fs.Read(bytes, 0, bytes.Length); //逐次読込でfsを読み込む
                    // For the listed extensions no format check runs and the file opens directly.
                    // For all others, Stitch.dataFormatJudge classifies the bytes: -1 rejects the
                    // file, format 10 is rejected when the buffer is shorter than
                    // Hp1File.DataOffset, and any exception while judging also rejects it.
                    if (!(extension.Equals(".xxx", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".exp", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".sew", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".jef", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".pec", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".pes", StringComparison.CurrentCultureIgnoreCase) || extension.Equals(".dat", StringComparison.CurrentCultureIgnoreCase)))
                    {
                        try
                        {
                            int dataFormat = sth.dataFormatJudge(0, bytes);
                            if (dataFormat == -1)
                            {
                                MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Error, Properties.Resources.MessageBox_Msg_EditDesign_Format, SoundPlay.Hand);
                                flag = false;
                            }
                            else if (dataFormat == 10 && bytes.Length < Hp1File.DataOffset) //hp1形式に対してファイルサイズが最低ブロック数より小さければエラー
                            {
                                MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Error, Properties.Resources.MessageBox_Msg_OpenHp1, SoundPlay.Hand);
                                flag = false;
                            }
                        }
                        catch
                        {
                            MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Error, Properties.Resources.MessageBox_Msg_DesignDataErrorByClose, SoundPlay.Hand);
                            flag = false;
                        }
                    }
                    fs.Close();
                }

                if (flag)
                {
                    OpenDesignEditView(filename);
                }

            }

        }
        //Create用
        public bool OpenDesignViewCanExecute()
        {
            return IsShowEditDesignWindow;
        }
        public void OpenDesignEditView(string Path)
        {
            ((App)Application.Current).ShowView(new DesignEditVM(Path, this));
        }
        #endregion

        #region 作業指示書のメソッド                                      //
        public void OpenWorkInstructionView()
        {

            // The blank instruction starts with a plan count of 1 and unspecified frame and
            // fabric. DeliveryTime is the current time passed through Calculation.RoundUp with a
            // 60-minute span, and the thumbnail is a blank 48 by 48 bitmap.
            WorkInstruction newWI = new WorkInstruction()
            {
                wiMachineName = "",
                wiSequenceNumber = 0,
                wiWorkInstructionCode = "",
                wiEmbCode = "",
                wiPlanCount = 1,
                wiAchievementCount = 0,
                wiPlanTime = 0,
                wiExpirationDate = 0,
                wiFrameCode = Properties.Resources.Frame_Unspecified,
                wiFabricCode = Properties.Resources.Frame_Unspecified,
                wiStatus = 0,//default0 終了2 エラー3
                DeliveryTime = Calculation.RoundUp(DateTime.Now, TimeSpan.FromMinutes(60)),
                Thumb = new System.Drawing.Bitmap(48, 48)
            };

            // Once Raise returns, the view model is disposed and newWI is inspected to decide
            // whether it is kept.
            using (WorkInstructionEditVM viewModel = new WorkInstructionEditVM(newWI, this))
            {
                TransitionMessage msg = new TransitionMessage(viewModel, "OpenWorkInstructionCommand");
                Messenger.Raise(msg);
            }
            // A work instruction code already in the list discards the new instruction and returns
            // before the sort and refresh below. An empty code also matches any existing
            // instruction whose code is empty.
            foreach (var WorkInstruction in MainWorkInstructionList)//重複チェック
            {
                if (WorkInstruction.wiWorkInstructionCode == newWI.wiWorkInstructionCode)
                {
                    return;
                }
            }
            // The instruction is added and saved only when its code and embroidery code are not
            // empty, its plan count is not zero, and DesignPath names a file that exists.
            if (newWI.wiWorkInstructionCode.Length != 0 && newWI.wiEmbCode.Length != 0 && newWI.wiPlanCount != 0 && newWI.DesignPath.Length != 0 && File.Exists(newWI.DesignPath)) //作成
            {
                MainWorkInstructionList.Add(newWI);
                SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, MainWorkInstructionList);
            }

            // Re-sorted with the sort order stored in the settings, then the direction grid is
            // rebuilt. This also runs when the new instruction was not added.
            ucWorkInstructionList.SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
            ucDirection.UpdateUserControlGridView(false);
        }
        //Create用
        public bool OpenWorkInstructionViewCanExecute()
        {
            return IsShowCreateWorkInstructionWindow;
        }

        /// <summary>
        /// An instruction assigned to a machine first shows a notice, and the direction with the
        /// same MachineName is remembered. After the edit, JobTimeOut receives both the instruction
        /// and that direction by reference; then the whole list is saved and the grid refreshed.
        /// </summary>
        public void EditWorkInstruction()
        {

            BindingDirection item = null;

            WorkInstruction selectitem = MainWorkInstruction;

            if (MainWorkInstruction.wiMachineName != string.Empty)
            {
                item = ucDirection.DirectionItems.Where(x => x.MachineName == MainWorkInstruction.wiMachineName).FirstOrDefault();
                MahappsAPI.ShowModalMessageExternal(ViewInstance, selectitem.wiWorkInstructionCode, Properties.Resources.MessageBox_Msg_WorkInstructionEdittingMac);
            }

            using (WorkInstructionEditVM viewModel = new WorkInstructionEditVM(selectitem, this))
            {
                TransitionMessage msg = new TransitionMessage(viewModel, "EditWorkInstructionCommand");
                Messenger.Raise(msg);
            }
            // JobTimeOut runs only when a matching direction was found, so an instruction with no
            // machine, or with a machine that has no direction, skips it.
            if (item != null && selectitem != null)
            {
                ucDirection.JobTimeOut(ref selectitem,ref item);
            }
            SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, MainWorkInstructionList);
            ucDirection.UpdateUserControlGridView(false);
        }
        //Edit
        public bool EditWorkInstructionCanExecute()
        {
            // Editing is allowed only for status 0 and never with no selection.
            if (MainWorkInstruction == null) { return false; }
            if (MainWorkInstruction.wiStatus == 0)
            {
                return true;
            }
            return false;
        }

        public bool DeleteWorkInstructionCanExecute()
        {
            if (MainWorkInstruction == null) { return false; }
            if (MainWorkInstruction.wiStatus == 3)
            {
                return false;
            }
            return true;
        }

        //作業指示書削除
        public void DeleteWorkInstruction()
        {

            // Status 3 and status 1 take the guarded path. Any other status asks for confirmation
            // and then removes the instruction from every direction and from the main list.
            if (MainWorkInstruction.wiStatus == 3 || MainWorkInstruction.wiStatus == 1)
            {

                // Status 1 asks whether to force the deletion. Status 3 only shows a warning and
                // changes nothing.
                if (MainWorkInstruction.wiStatus == 1)
                {
                    if (MahappsAPI.ShowModalMessageExternal(Metro, Properties.Resources.MessageBox_Title_Warning, Properties.Resources.MessageBox_Msg_DeleteTask_ForceDeletion, MessageDialogStyle.AffirmativeAndNegative, new MetroDialogSettings()
                    {
                        AffirmativeButtonText = Properties.Resources.MessageBox_Button_Yes,
                        NegativeButtonText = Properties.Resources.MessageBox_Button_No,
                        AnimateHide = true,
                        AnimateShow = true,
                        ColorScheme = MetroDialogColorScheme.Theme
                    }) == MessageDialogResult.Affirmative)
                    {
                        // When the instruction's machine has a direction and a client with the
                        // same ID is connected, the cancel is sent to that client and the method
                        // returns after a refresh, leaving the instruction's fields untouched
                        // here.
                        BindingDirection matchMachine = ucDirection.DirectionItems.Where(x => x.MachineName == MainWorkInstruction.wiMachineName).FirstOrDefault();
                        
                        if (matchMachine != null)
                        {
                            var client = ThreadClientMachineList.Where(x => x.ID == matchMachine.IdentificationNumber).FirstOrDefault();
                            if (client != null)
                            {
                                client.SendCancelDesign(MainWorkInstruction);
                                ucDirection.UpdateUserControlGridView(false);
                                return;
                            }
                        }

                        // The machine is looked up by the name the instruction had before it is
                        // cleared.
                        string checkStr = MainWorkInstruction.wiMachineName;
                        // Without a client, the instruction is detached locally: its sequence,
                        // progress, machine name and status are reset. The machine record is
                        // looked up with the name saved before the reset and may be null.
                        MainWorkInstruction.wiSequenceNumber = 0x00;
                        MainWorkInstruction.ProgressBar_Value = 0;
                        MainWorkInstruction.wiMachineName = "";
                        MainWorkInstruction.wiStatus = 0x00;
                        EmbMachine MachineData = MainEmbMachineList.Where(x => x.pmsMachineName == checkStr).FirstOrDefault();
                        // When no parsed stitch data is cached, the design file is read whole and
                        // split as an hp1 file. The first Hp1File.HeaderSize bytes update the
                        // header, the rest from Hp1File.DataOffset on is converted, and the result
                        // is cached in cSth for later deletions.
                        if (MainWorkInstruction.cSth == null)
                        {
                            Stitch oSth = new Stitch();
                            oSth.Clean();

                            byte[] bytes;
                            using (Stream fs = new FileStream(MainWorkInstruction.DesignPath, FileMode.Open, FileAccess.Read))
                            {
                                //ファイルサイズ
                                bytes = new byte[fs.Length];
                                fs.Read(bytes, 0, bytes.Length); //逐次読込でfsを読み込む
                                fs.Close();
                            }

                            byte[] mHeader = new byte[Hp1File.HeaderSize];
                            Buffer.BlockCopy(bytes, 0, mHeader, 0, mHeader.Length);
                            oSth.Hp1HeaderUpdate(mHeader);

                            // The design buffer is the file length minus Hp1File.DataOffset. For
                            // example, a file of DataOffset plus 100 bytes yields a 100-byte
                            // buffer copied from that offset.
                            byte[] mDesignData = new byte[bytes.Length - Hp1File.DataOffset];
                            Buffer.BlockCopy(bytes, Hp1File.DataOffset, mDesignData, 0, mDesignData.Length);
                            oSth.HoleConversion(mDesignData);

                            // The reference is copied into a local because C# cannot pass a
                            // property by ref. ExpectedTimeMinOutMachine then gets the
                            // instruction, the machine found earlier and the frame list.
                            WorkInstruction workInstruction = MainWorkInstruction;

                            Calculation.ExpectedTimeMinOutMachine(oSth, ref workInstruction, MachineData, MainFrameDataList);
                            MainWorkInstruction.cSth = oSth;
                        }
                        else
                        {
                            WorkInstruction workInstruction = MainWorkInstruction;

                            Calculation.ExpectedTimeMinOutMachine(MainWorkInstruction.cSth, ref workInstruction, MachineData, MainFrameDataList);
                        }

                        SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, MainWorkInstructionList);
                    }
                }
                else
                {
                    // A status-3 instruction only gets this warning; nothing is removed or saved.
                    MahappsAPI.ShowModalMessageExternal(ViewInstance, Properties.Resources.MessageBox_Title_Warning, Properties.Resources.MessageBox_Msg_DeleteTask_NonStatus);
                }
            }
            else
            {

                if (MahappsAPI.ShowModalMessageExternal(Metro, Properties.Resources.MessageBox_Title_Warning, string.Format(Properties.Resources.MessageBox_Msg_DeleteTask_Item,MainWorkInstruction.wiWorkInstructionCode), MessageDialogStyle.AffirmativeAndNegative, new MetroDialogSettings()
                {
                    AffirmativeButtonText = Properties.Resources.MessageBox_Button_Yes,
                    NegativeButtonText = Properties.Resources.MessageBox_Button_No,
                    AnimateHide = true,
                    AnimateShow = true,
                    ColorScheme = MetroDialogColorScheme.Theme
                }) == MessageDialogResult.Affirmative)
                {
                    foreach (var DirectionSelect in ucDirection.DirectionItems)
                    {
                        // Members are matched by reference, so only this exact object is removed.
                        // i is stepped back after RemoveAt so the scan does not skip the next
                        // member, and AllMemberTime drops by the removed member's plan time.
                        for (int i = 0; i < DirectionSelect.WorkInstructionMember.Count; i++)
                        {
                            if (DirectionSelect.WorkInstructionMember[i] == MainWorkInstruction)
                            {
                                DirectionSelect.WorkInstructionMember[i].wiSequenceNumber = 0x00;
                                DirectionSelect.WorkInstructionMember[i].ProgressBar_Value = 0;
                                DirectionSelect.AllMemberTime -= DirectionSelect.WorkInstructionMember[i].wiPlanTime;
                                DirectionSelect.WorkInstructionMember.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                    // Removed from the main list and saved only after it has left every direction.
                    MainWorkInstructionList.Remove(MainWorkInstruction);
                    SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, MainWorkInstructionList);
                }
            }
            // Every path ends with a grid refresh, except the client path, which refreshes and
            // returns earlier.
            ucDirection.UpdateUserControlGridView(false);
        }
        #endregion

        #endregion

        #endregion

        //////////////////////////////////////////////////////////////////
        #region (ViewModelCommand  様)AvalonDock.LayoutAnchorable格納                   //
        //////////////////////////////////////////////////////////////////
        public LayoutAnchorable MainDataGridToolContent
        {
            // Filled by LoadLayout's callback for content ID Tool_mainDataGrid. No View-menu flag
            // shows or hides this pane.
            get { return _MainDataGridToolContent; }
            set
            {
                if (_MainDataGridToolContent == value)
                    return;
                _MainDataGridToolContent = value;
                RaisePropertyChanged();
            }
        }
        private LayoutAnchorable _MainDataGridToolContent;

        public LayoutAnchorable DetailMachineToolContent
        {
            // Filled for content ID Tool_macDetailWindow and shown or hidden by bViewMachine.
            get { return _DetailMachineToolContent; }
            set
            {
                if (_DetailMachineToolContent == value)
                    return;
                _DetailMachineToolContent = value;
                RaisePropertyChanged();
            }
        }
        private LayoutAnchorable _DetailMachineToolContent;

        public LayoutAnchorable OutputToolContent
        {
            get { return _OutputToolContent; }
            set
            {
                if (_OutputToolContent == value)
                    return;
                _OutputToolContent = value;
                RaisePropertyChanged();
            }
        }
        private LayoutAnchorable _OutputToolContent;

        public LayoutAnchorable ListWorkInstructionToolContent
        {
            get { return _ListWorkInstructionToolContent; }
            set
            {
                if (_ListWorkInstructionToolContent == value)
                    return;
                _ListWorkInstructionToolContent = value;
                RaisePropertyChanged();
            }
        }
        private LayoutAnchorable _ListWorkInstructionToolContent;

        public LayoutAnchorable DetailWorkInstructionToolContent
        {
            // Filled for content ID Tool_wiDetailWindow and shown or hidden by
            // bViewWorkInstruction. The list pane above, Tool_wiListWindow, is captured but has no
            // flag.
            get { return _DetailWorkInstructionToolContent; }
            set
            {
                if (_DetailWorkInstructionToolContent == value)
                    return;
                _DetailWorkInstructionToolContent = value;
                RaisePropertyChanged();
            }
        }
        private LayoutAnchorable _DetailWorkInstructionToolContent;
        #endregion


        #region Loadedイベント
        /// <summary>
        /// Set once in the constructor; the private setter keeps the view from replacing it.
        /// </summary>
        public ICommand LoadedCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Receives the loaded element. frmMain becomes ViewInstance, and if LoadLayout found no
        /// saved layout before the window existed, the default layout is applied and saved now. A
        /// ucSetting is stored separately, and anything else, or null, is ignored.
        /// </summary>
        private void ExecuteLoadedCommand(object x)
        {
            if (x != null)
            {
                if (x is frmMain)
                {
                    ViewInstance = (frmMain)x;
                    if (IsLayoutInitialActivation)
                    {
                        LoadDefaultLayout(ViewInstance._dockingManager);
                        SaveLayout(ViewInstance._dockingManager);
                        IsLayoutInitialActivation = false;
                    }
                }
                else if (x is ucSetting)
                {
                    ucSettingViewInstance = (ucSetting)x;
                }
            }
        }

        #endregion

        //////////////////////////////////////////////////////////////////
        #region AvalonDockレイアウト処理
        //////////////////////////////////////////////////////////////////
        //レイアウト初期時に呼ばれる
        public void LoadDefaultLayout(DockingManager dockManager)
        {
            // Replays the snapshot that LoadLayout(DockingManager) takes from the docking manager,
            // so that method has to run first. With the snapshot still null, the MemoryStream
            // creation fails inside the private LoadLayout's try and the load returns false.
            LoadLayout(dockManager, this.m_defaultLayout);
        }
        private byte[] m_defaultLayout = null;

        //レイアウト保存先
        private string LayoutFile
        {
            // The path is rebuilt on every read under the common application data folder, and the
            // folder is created if it is missing. The file name is fixed.
            get
            {

                //保存するレイアウトファイル名物を作成
                string strWKFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\HappyJapan\PMS\DataBase";
                SerializeClass.SafeCreateDirectory(strWKFolder);
                return strWKFolder + @"\Layout.AvalonDock.config";
            }
        }

        /// <summary>
        /// Load layout
        /// </summary>
        public void LoadLayout(DockingManager dockManager)
        {

            // Load default layout firstly
            using (var stream = new MemoryStream())
            {
                // The manager's current arrangement is captured as the default before any saved
                // file replaces it. LoadDefaultLayout replays this snapshot.
                var serializer = new XmlLayoutSerializer(dockManager);
                serializer.Serialize(stream);
                this.m_defaultLayout = stream.ToArray();
            }

            // Check if there is any saved layout file
            if (File.Exists(this.LayoutFile))
            {
                byte[] bytes;
                // Only FileNotFoundException is caught, which covers a file removed between the
                // existence check and the read; other I/O errors reach the caller.
                try
                {
                    bytes = File.ReadAllBytes(this.LayoutFile);
                }
                catch (FileNotFoundException ex)
                {
                    Debug.WriteLine(ex.ToString());
                    return;
                }

                // Try to load the layout
                this.LoadLayout(dockManager, bytes);
            }
            else
            {
                // With no saved file, the default is applied and saved at once if the window is
                // known. Otherwise the flag defers that work to ExecuteLoadedCommand.
                if (ViewInstance != null) { 
                LoadDefaultLayout(ViewInstance._dockingManager);
                SaveLayout(ViewInstance._dockingManager);
                }
                else
                {
                    IsLayoutInitialActivation = true;
                }
            }
        }

        /// <summary>
        /// Returns true when the bytes deserialize into the docking manager, and false after
        /// logging any exception to debug output. On failure the View-menu flags are left as they
        /// were.
        /// </summary>
        private bool LoadLayout(DockingManager dockManager, byte[] bytes, EventHandler<LayoutSerializationCallbackEventArgs> callback = null)
        {
            var serializer = new XmlLayoutSerializer(dockManager);

            // Each handler sees every restored pane and keeps only its own content ID. A pane
            // whose ID is not listed is restored without being captured.
            serializer.LayoutSerializationCallback += (o, e) =>
            {
                //これをやると、メインウインドウに戻れる。
                if (e.Model.ContentId == "Tool_mainDataGrid")
                {
                    this.MainDataGridToolContent = (LayoutAnchorable)e.Model;
                }
            };
            serializer.LayoutSerializationCallback += (o, e) =>
            {
                //これをやると、メインウインドウに戻れる。
                if (e.Model.ContentId == "Tool_macDetailWindow")
                {
                    this.DetailMachineToolContent = (LayoutAnchorable)e.Model;
                }
            };
            serializer.LayoutSerializationCallback += (o, e) =>
            {
                //これをやると、メインウインドウに戻れる。
                if (e.Model.ContentId == "Tool_outputWindow")
                {
                    this.OutputToolContent = (LayoutAnchorable)e.Model;
                }
            };
            serializer.LayoutSerializationCallback += (o, e) =>
            {
                //これをやると、メインウインドウに戻れる。
                if (e.Model.ContentId == "Tool_wiListWindow")
                {
                    this.ListWorkInstructionToolContent = (LayoutAnchorable)e.Model;
                }
            };
            serializer.LayoutSerializationCallback += (o, e) =>
            {
                //これをやると、メインウインドウに戻れる。
                if (e.Model.ContentId == "Tool_wiDetailWindow")
                {
                    this.DetailWorkInstructionToolContent = (LayoutAnchorable)e.Model;
                }
            };
            if (callback != null)
                serializer.LayoutSerializationCallback += callback;

            try
            {
                // The bytes are restored inside the try, so malformed layout data, or a null
                // array, comes back as false instead of throwing.
                using (var stream = new MemoryStream(bytes))
                    serializer.Deserialize(stream);
                // The View menu's items follow the panes as restored.
                bViewWorkInstruction = DetailWorkInstructionToolContent != null && !DetailWorkInstructionToolContent.IsHidden;
                bViewMachine = DetailMachineToolContent != null && !DetailMachineToolContent.IsHidden;
                bViewOutput = OutputToolContent != null && !OutputToolContent.IsHidden;
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Save layout
        /// </summary>
        public void SaveLayout(DockingManager dockManager)
        {
            // WORKAROUND: WPF の XML では Encoding が UTF-16 になるため、UTF-8 に変換する
            var serializer = new XmlLayoutSerializer(dockManager);
            var doc = new XmlDocument();
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream);
                stream.Position = 0L;
                doc.Load(stream);
            }
            // FileMode.Create replaces any earlier layout file. The document is written from the
            // XmlDocument rather than straight from the serializer.
            using (var stream = new FileStream(this.LayoutFile, FileMode.Create))
            {
                doc.Save(stream);
            }
        }

        /// <summary>
        /// True while either Shift key is held, read from the keyboard at the moment the property
        /// is read. OpenSetting passes it to SettingVM.
        /// </summary>
        bool IsUraKeyPressed
        {
            get
            {
                return (Keyboard.GetKeyStates(Key.LeftShift) & KeyStates.Down) == KeyStates.Down
                    || (Keyboard.GetKeyStates(Key.RightShift) & KeyStates.Down) == KeyStates.Down;
            }
        }
        #endregion
    }
}
