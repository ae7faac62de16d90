/*
 * Backs the settings window: it loads stored values from Settings.Default into bindable
 * properties, lets the user edit the port, the thread label, the report timeline start, the
 * confirm mode and the certification keys, and writes them back through commands and on close. A
 * MainVM reference is the shared state most commands act on, including its data lists, toggle
 * visuals and work instructions; it comes from the two-argument constructor or from LoadedCommand.
 * The database commands each ask for confirmation, delete serialized XML files through
 * SerializeClass and then clear or rebuild the matching MainVM lists. A 5000 ms timer refreshes
 * the Nic adapter list on MainVM's dispatcher until CloseWindow detaches it. The nested
 * MNetworkAdapterUtil reads and rewrites adapter IP settings through WMI.
 */
using Livet;
using Livet.Commands;
using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.Views;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;


namespace LivetPMS.ViewModels
{
    /// <summary>
    /// There are two construction paths. The parameterless constructor gets MainVM later from
    /// LoadedCommand and uses the application main window for dialogs. The two-argument constructor
    /// takes MainVM at once and uses the settings view itself as dialog owner.
    /// </summary>
    public class SettingVM : ViewModel
    {
        /// <summary>
        /// Passed unchanged both to CheckCertification when keys are verified and to
        /// CreateAuthenticationKey when the debug keys are produced, so both calls work from the
        /// same salt.
        /// </summary>
        private const string SaltKey_V1000 = "SALT_KEY_PLACEHOLDER";

        /// <summary>
        /// Shared main view model. In the parameterless path it is null until LoadedCommand
        /// receives it, and the commands that touch lists, toggle visuals or work instructions
        /// dereference it.
        /// </summary>
        MainVM mainVM;

        /// <summary>
        /// Assigned in each constructor, and the parameter it expects differs: a MainVM for the
        /// parameterless constructor, the frmSetting view for the two-argument one.
        /// </summary>
        public ICommand LoadedCommand { get; private set; }

        // 裏モードの表示
        public bool IsUraMode { get; set; }

        /// <summary>
        /// Owner window passed to every MahappsAPI dialog in this class; it stays null until
        /// LoadedCommand runs.
        /// </summary>
        MahApps.Metro.Controls.MetroWindow Metro;
        /// <summary>
        /// Copied from MainVM flags at construction or on load. These are plain auto-properties, so
        /// later assignments raise no PropertyChanged.
        /// </summary>
        public bool IsEditDataBase { get; set; }
        public bool IsEditReport { get; set; }


        /// <summary>
        /// Refresh timer. Both constructors subscribe OnElapsed_updateTimer and start it at 5000
        /// ms, and CloseWindow removes the handler again.
        /// </summary>
        private Timer updateTimer = new System.Timers.Timer();
        /// <summary>
        /// GetNetworkIPProperties empties and refills this same instance rather than replacing it,
        /// so bindings keep the collection they first received.
        /// </summary>
        private ObservableCollection<NicDetails> _privateNic = new ObservableCollection<NicDetails>();
        public ObservableCollection<NicDetails> Nic {
            get { return _privateNic; }
            set {
                // Assigning the same reference does nothing; only a different collection raises
                // PropertyChanged.
                if (_privateNic == value)
                    return;
                _privateNic = value;
                RaisePropertyChanged(nameof(Nic));
            }
        }

        // タブ「機能の有効無効タブ」に対応

        // 「親機と通信状態」
        public bool IsConnectedNetowrk {
            get { return _IsConnectedNetowrk; }
            set {
                if (_IsConnectedNetowrk == value)
                    return;
                _IsConnectedNetowrk = value;
                RaisePropertyChanged(nameof(IsConnectedNetowrk));
                // Both port commands are asked to requery. The default-port getter builds a new
                // command object on every read, so this raise goes to that fresh object.
                DefaultNetworkPortCommand.RaiseCanExecuteChanged();
                EntryNetworkPortCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Starts true and is overwritten once MainVM is known, from mainVM.IsConnect or from a
        /// non-empty MainEmbMachineList.
        /// </summary>
        private bool _IsConnectedNetowrk = true;

        // 設定タブで設定されているポート
        public int NetworkPortNo {
            get { return _PortNo; }
            set {
                if (_PortNo == value)
                    return;
                _PortNo = value;
                RaisePropertyChanged(nameof(NetworkPortNo));
                // A changed value can move the port across the accepted range, so controls bound
                // to the cached save command re-evaluate their enabled state.
                EntryNetworkPortCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Initialized from the same setting that the constructors and Open assign later, so those
        /// assignments find an equal value and raise nothing.
        /// </summary>
        private int _PortNo = Settings.Default.SettingNetworkPort;

        // ユーザー定義糸名称
        public string UserThreadName {
            get { return _UserThreadName; }
            set {
                if (_UserThreadName == value)
                    return;
                _UserThreadName = value;
                RaisePropertyChanged(nameof(UserThreadName));
                // A new name can flip the result of CanExecuteChangeUserThreadName, so the cached
                // command is asked to requery.
                ChangeUserThreadNameCommand.RaiseCanExecuteChanged();
            }
        }
        private string _UserThreadName;

        // 機日分析の時間割開始
        public bool IsReportTimelineStart {
            get { return _IsReportTimelineStart; }
            set {
                if (_IsReportTimelineStart == value)
                    return;
                _IsReportTimelineStart = value;
                RaisePropertyChanged(nameof(IsReportTimelineStart));
            }
        }
        private bool _IsReportTimelineStart;

        // 機日分析の時間割開始
        public DateTime ReportTimelineStartDT {
            get { return _ReportTimelineStartDT; }
            set {
                if (_ReportTimelineStartDT == value)
                    return;
                _ReportTimelineStartDT = value;
                RaisePropertyChanged(nameof(ReportTimelineStartDT));
            }
        }
        private DateTime _ReportTimelineStartDT;

        // タブ「認証タブ」に対応
        // 機種名１
        public string CerModelName_001 {
            get { return _CerModelName_001; }
            set {
                if (_CerModelName_001 == value)
                    return;
                _CerModelName_001 = value;
                RaisePropertyChanged(nameof(CerModelName_001));
                // Every certification field setter requeries AuthenticationCommand, but its
                // can-execute result depends only on the three authentication keys.
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        private string _CerModelName_001;

        // 機種名２
        public string CerModelName_002 {
            get { return _CerModelName_002; }
            set {
                if (_CerModelName_002 == value)
                    return;
                _CerModelName_002 = value;
                RaisePropertyChanged(nameof(CerModelName_002));
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        private string _CerModelName_002;

        // 機種名３
        public string CerModelName_003 {
            get { return _CerModelName_003; }
            set {
                if (_CerModelName_003 == value)
                    return;
                _CerModelName_003 = value;
                RaisePropertyChanged(nameof(CerModelName_003));
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        private string _CerModelName_003;

        // 機台名
        public string CerMachineNo {
            get { return _CerMachineNo; }
            set {
                if (_CerMachineNo == value)
                    return;
                _CerMachineNo = value;
                RaisePropertyChanged(nameof(CerMachineNo));
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        private string _CerMachineNo;

        // Macアドレス
        public string AuthenticationMacAddress {
            get { return _AuthenticationMacAddress; }
            set {
                if (_AuthenticationMacAddress == value)
                    return;
                _AuthenticationMacAddress = value;
                RaisePropertyChanged(nameof(AuthenticationMacAddress));
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Default shown when GetNetworkMacAddressKey finds neither an Ethernet interface nor a
        /// physical PCI adapter. It also stays in the two-argument path, which never calls that
        /// method.
        /// </summary>
        private string _AuthenticationMacAddress = "FF-FF-FF-FF-FF-FF";

        /// <summary>
        /// The adapter address without separators. GetNetworkMacAddressKey fills it and
        /// CreateAuthenticationKey uses it as input; it stays null if no adapter matched.
        /// </summary>
        private string workMacAddress;

        // デバッグ用認証キー
        public string DebugKey1 {
            get { return _DebugKey1; }
            set {
                if (_DebugKey1 == value)
                    return;
                _DebugKey1 = value;
                RaisePropertyChanged(nameof(DebugKey1));
            }
        }
        /// <summary>
        /// The parameterless constructor writes _DebugKey1 to _DebugKey3 by ref through
        /// CreateAuthenticationKey. That bypasses the setters, so no PropertyChanged is raised. The
        /// two-argument constructor leaves all three null.
        /// </summary>
        private string _DebugKey1;
        public string DebugKey2 {
            get { return _DebugKey2; }
            set {
                if (_DebugKey2 == value)
                    return;
                _DebugKey2 = value;
                RaisePropertyChanged(nameof(DebugKey2));
            }
        }
        private string _DebugKey2;
        public string DebugKey3 {
            get { return _DebugKey3; }
            set {
                if (_DebugKey3 == value)
                    return;
                _DebugKey3 = value;
                RaisePropertyChanged(nameof(DebugKey3));
            }
        }
        private string _DebugKey3;


        // 認証キー
        public string AuthenticationKey1 {
            get { return _AuthenticationKey1; }
            set {
                if (_AuthenticationKey1 == value)
                    return;
                _AuthenticationKey1 = value;
                RaisePropertyChanged(nameof(AuthenticationKey1));
                // Each key change requeries AuthenticationCommand, whose can-execute needs all
                // three keys to be non-null and non-empty.
                AuthenticationCommand.RaiseCanExecuteChanged();

            }
        }
        private string _AuthenticationKey1;
        public string AuthenticationKey2 {
            get { return _AuthenticationKey2; }
            set {
                if (_AuthenticationKey2 == value)
                    return;
                _AuthenticationKey2 = value;
                RaisePropertyChanged(nameof(AuthenticationKey2));
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        private string _AuthenticationKey2;
        public string AuthenticationKey3 {
            get { return _AuthenticationKey3; }
            set {
                if (_AuthenticationKey3 == value)
                    return;
                _AuthenticationKey3 = value;
                RaisePropertyChanged(nameof(AuthenticationKey3));
                AuthenticationCommand.RaiseCanExecuteChanged();
            }
        }
        private string _AuthenticationKey3;

        // 客先表示の表示(รูปแบบการยืนยัน : จะช่วยให้สามารถแสดงให้ลูกค้าดูก่อนส่งงาน (ถ้าเน็ตสามารถใช้online ได้))
        private ConfirmModeEnum _ConfirmMode = (ConfirmModeEnum)Settings.Default.SettingConfirmMode;
        /// <summary>
        /// The field is loaded by casting SettingConfirmMode. CloseWindow later writes this value
        /// both into the setting and into mainVM.ConfirmMode.
        /// </summary>
        public ConfirmModeEnum ConfirmMode {
            get { return _ConfirmMode; }
            set {
                if (_ConfirmMode == value) {
                    return;
                }
                _ConfirmMode = value;
                RaisePropertyChanged(nameof(ConfirmMode));
            }
        }

        // 通信方式
        private ConnectedMachineModeEnum _ConnectedMachineMode = (ConnectedMachineModeEnum)Settings.Default.SettingConnectedMachineMode;
        /// <summary>
        /// Loaded by casting SettingConnectedMachineMode. CloseWindow pushes this value into mainVM
        /// and the setting; Close uses mainVM's value instead.
        /// </summary>
        public ConnectedMachineModeEnum ConnectedMachineMode {
            get { return _ConnectedMachineMode; }
            set {
                if (_ConnectedMachineMode == value) {
                    return;
                }
                _ConnectedMachineMode = value;
                RaisePropertyChanged(nameof(ConnectedMachineMode));
            }
        }
        // 客先表示の変更
        public ViewModelCommand ChangeConfirmModeCommand {
            get {
                return new ViewModelCommand(
                    () => {
                        // ViewInstance is set only by the two-argument constructor's
                        // LoadedCommand. After that load this command does nothing; it acts in the
                        // parameterless path, or before the view has loaded.
                        if (ViewInstance != null)
                            return;

                        // Reads mainVM.ConfirmMode rather than this view model's ConfirmMode, so
                        // the chosen mode must already be in MainVM when the command runs.
                        Settings.Default.SettingConfirmMode = (int)mainVM.ConfirmMode;
                        // Any mode other than Normal switches the main menu toggle on with the
                        // thick checkmark and renumbers every work instruction.
                        if (mainVM.ConfirmMode != ConfirmModeEnum.Normal) {
                            mainVM.IsConfirmModeToggleCheck = true;
                            mainVM.ToggleCheckLabel = Resources.MenuItem_ToggleCheck_ON;
                            mainVM.ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick") as Visual;
                            mainVM.ToggleCheckFill = Application.Current.FindResource("CheckmarkFill") as Brush;

                            foreach (BindingDirection Dir in mainVM.ucDirection.DirectionItems) {
                                // Numbering restarts at 1 for each direction. A direction holding
                                // three instructions gets 1, 2 and 3, whatever numbers they held
                                // before.
                                uint bIDSeq = 1;
                                foreach (WorkInstruction WI in Dir.WorkInstructionMember) {       // 工程毎の作業指示
                                    WI.wiSequenceNumber = bIDSeq;
                                    bIDSeq++;
                                    // Only instructions with status 0 are promoted to
                                    // ReadOnlyStaff; any other status is left as it is.
                                    if (WI.wiStatus == 0)
                                        WI.wiStatus = (int)WorkInstructionStatusEnum.ReadOnlyStaff;
                                }
                            }
                        }
                        else {
                            mainVM.ToggleCheckLabel = Resources.MenuItem_ToggleCheck_OFF;
                            mainVM.IsConfirmModeToggleCheck = false;
                            // Only this off branch sets Stretch. After it has run once, the brush
                            // keeps Fill when the toggle is switched back on.
                            mainVM.ToggleCheckVisualBrush.Stretch = Stretch.Fill;
                            mainVM.ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual;
                            mainVM.ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
                        }
                        // Persists SettingConfirmMode; the toggle visuals and work instruction
                        // changes above live in memory only.
                        Settings.Default.Save();
                    }
                    );
            }
        }

        /// <summary>
        /// A new command is built on each read. It has no can-execute check, so it is enabled in
        /// every state.
        /// </summary>
        public ViewModelCommand DefaultNetworkPortCommand {
            get {
                return new ViewModelCommand(
                    () => {
                        // 7891 lies inside the accepted 1023 to 65535 range, so
                        // EntryNetworkPortCommand becomes executable after this assignment.
                        NetworkPortNo = 7891;
                    }
                    );
            }
        }
        public ViewModelCommand EntryNetworkPortCommand {
            get {
                // Created once and cached, so the instance that receives RaiseCanExecuteChanged
                // from the NetworkPortNo and IsConnectedNetowrk setters is the same one the view
                // binds to.
                if (_EntryNetworkPortCommand == null) {
                    _EntryNetworkPortCommand = new ViewModelCommand(
                        () => {
                            // Writes the port and saves at once, independent of CloseWindow or
                            // Close.
                            Settings.Default.SettingNetworkPort = NetworkPortNo;
                            Settings.Default.Save();
                        },
                        () => {
                            // Anything below 1023 or above 65535 is rejected, so saving needs
                            // 1023 to 65535. The default 7891 passes, and 443 fails. The named
                            // checks above the range test are all inside that range anyway.
                            if (NetworkPortNo == 0)
                                return false;
                            if (20 < NetworkPortNo && NetworkPortNo < 23)   // FTP
                                return false;
                            if (NetworkPortNo == 25)    // SMTP
                                return false;
                            if (NetworkPortNo == 53)    // DNS
                                return false;
                            if (67 < NetworkPortNo && NetworkPortNo < 68)   // DHCP
                                return false;
                            if (NetworkPortNo == 80)    // HTTP
                                return false;
                            if (NetworkPortNo == 110)   // POP3
                                return false;
                            if (NetworkPortNo == 123)   // SNTP
                                return false;
                            if (NetworkPortNo == 443)   // HTTPS
                                return false;
                            if (NetworkPortNo < 1023 || 65535 < NetworkPortNo)
                                return false;
                            return true;
                        }
                        );
                }
                return _EntryNetworkPortCommand;
            }
        }

        private ViewModelCommand _EntryNetworkPortCommand;
        private void AuthenticationEventChanged(object sender, PropertyChangedEventArgs e) {
            AuthenticationCommand.RaiseCanExecuteChanged();
        }

        public ViewModelCommand AuthenticationCommand {
            get {
                // Cached for the same reason as the port command: every key and certification
                // setter raises requery on this single instance.
                if (_AuthenticationCommand == null) {
                    _AuthenticationCommand = new ViewModelCommand(
                        () => {

                            // The outcome rests on CheckCertification with the shared salt and the
                            // three keys alone; model names and the machine number play no part in
                            // it.
                            if (CertificationFunction.CheckCertification(SaltKey_V1000, AuthenticationKey1, AuthenticationKey2, AuthenticationKey3)) {
                                // The success dialog appears before the settings are written. If
                                // the block below then throws, the user sees the OK message
                                // followed by an error dialog.
                                MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Certification, Resources.MessageBox_Msg_CertificationOK, MessageDialogStyle.Affirmative, null, SoundPlay.Asterisk);
                                try {

                                    // No Settings.Default.Save call is made in this handler. These
                                    // values reach disk with the next Save, such as the one in
                                    // CloseWindow or Close.
                                    Settings.Default.SettingCertification = true;
                                    // Parts are joined with '-' because the constructors and Open
                                    // split the stored string on that character. A part that
                                    // itself contains '-' would come back split into extra pieces.
                                    Settings.Default.SettingCertification_Model = CerModelName_001 + "-" + CerModelName_002 + "-" + CerModelName_003;
                                    Settings.Default.SettingCertification_MachineNo = CerMachineNo;
                                    Settings.Default.SettingCertification_AuthenticationKey = AuthenticationKey1 + "-" + AuthenticationKey2 + "-" + AuthenticationKey3;
                                    // Runs after the certification settings are assigned and
                                    // inside the try, so an exception becomes an error dialog
                                    // instead of leaving the command.
                                    SerializeClass.DeserializeCertification();
                                }
                                catch (System.Exception ex) {
                                    MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Error, ex.Message, MessageDialogStyle.Affirmative, null, SoundPlay.Asterisk);
                                }
                                // MainVM's confirm command is requeried after every successful
                                // check, whether or not the try block threw.
                                mainVM.ConfirmChangeCommand.RaiseCanExecuteChanged();
                            }
                            else {
                                MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Certification, Resources.MessageBox_Msg_CertificationNG, MessageDialogStyle.Affirmative, null, SoundPlay.Asterisk);
                            }
                        },
                        () => {
                            // Null and empty keys both disable the command. Keys made only of
                            // spaces pass this check.
                            if (AuthenticationKey1 == null || AuthenticationKey2 == null || AuthenticationKey3 == null)
                                return false;
                            if (AuthenticationKey1 == "" || AuthenticationKey2 == "" || AuthenticationKey3 == "")
                                return false;
                            return true;
                        }
                        );
                }
                return _AuthenticationCommand;
            }
        }
        private ViewModelCommand _AuthenticationCommand;

        // ユーザー定義の糸名称を標準にする
        public ViewModelCommand ChangeUserThreadNameDefaultCommand {
            get {
                // A new command is built on each read, with no can-execute check. It only resets
                // the text to Original, and ChangeUserThreadNameCommand then decides whether that
                // name can be applied.
                return new ViewModelCommand(
                    () => {
                        UserThreadName = "Original";
                    }
                    );
            }
        }
        // ユーザー定義糸名称を変更
        public ViewModelCommand ChangeUserThreadNameCommand {
            get {
                if (_ChangeUserThreadNameCommand == null) {
                    // Cached so that the UserThreadName setter and ExecuteUpdateUserThrewadName
                    // requery the instance the view binds to.
                    _ChangeUserThreadNameCommand = new ViewModelCommand(
                        () => {
                            ExecuteUpdateUserThrewadName();
                        },
                        () => {
                            return CanExecuteChangeUserThreadName();
                        }
                        );
                }
                return _ChangeUserThreadNameCommand;
            }
        }
        /// <summary>
        /// Returns false for a null or empty name, for the label already stored in
        /// SettingThreadDataLabel_Original, and for any name used as a DetailName in
        /// mainVM.AllMakerThreadDataList. Example: with the stored label Original, typing Original
        /// gives false, while a fresh name absent from the maker list gives true.
        /// </summary>
        private bool CanExecuteChangeUserThreadName() {
            if (UserThreadName == String.Empty || UserThreadName == null)
                return false;

            if (UserThreadName == Settings.Default.SettingThreadDataLabel_Original)
                return false;

            // Scans the whole maker list on every requery, and each UserThreadName change causes
            // one.
            foreach (var td in mainVM.AllMakerThreadDataList) {
                if (td.DetailName == UserThreadName)    // 同じ糸番号、同じ名前をすでに持っている
                {
                    return false;
                }
            }
            return true;
        }

        private ViewModelCommand _ChangeUserThreadNameCommand;


        // 仮対応
        private void ExecuteUpdateUserThrewadName() {
            // Yes/No dialog settings; each confirming method below builds the same block.
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_ChangeUserThreadName + "\r\n" + Resources.MessageBox_Msg_ChangeUserThreadName2, d, SoundPlay.Asterisk);
            // Only an Affirmative answer changes data. Answering No still reaches the requery at
            // the end.
            if (result == MessageDialogResult.Affirmative) {
                // This is MainVM's collection reference itself, so the renames below change
                // MainVM's list in place.
                DispatcherCollection<ThreadData> TempThreadDataList = mainVM.MainThreadDataList;
                foreach (ThreadData td in TempThreadDataList) {
                    // Every entry whose DetailName equals the old stored label is renamed. With
                    // the label Original and the new name X, all entries named Original become X,
                    // and the others are untouched.
                    if (td.DetailName == Settings.Default.SettingThreadDataLabel_Original) {
                        td.DetailName = UserThreadName;
                    }
                }
                // The renamed list is written under the AllMachineDatas key before the stored
                // label is updated.
                SerializeClass.Serialize(CodeSerialAndDeserial.AllMachineDatas, TempThreadDataList);
                // After this the stored label equals UserThreadName, so the requery below disables
                // the command until the name is edited again.
                Settings.Default.SettingThreadDataLabel_Original = UserThreadName;
                Settings.Default.Save();
            }
            ChangeUserThreadNameCommand.RaiseCanExecuteChanged();
        }


        // データベースからユーザー定義糸リストを削除
        public ViewModelCommand DeleteDatabaseThreadListCommand {
            get {
                // A new command is built on each read, with no can-execute check; the confirmation
                // happens inside DeleteDatabaseThreadList.
                return new ViewModelCommand(DeleteDatabaseThreadList);
            }
        }
        private void DeleteDatabaseThreadList() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DatabaseDelete_UserThread + "\r\n" + Resources.MessageBox_Msg_DeleteDatabase_SubMessage, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                // Deletes the file first, then clears the in-memory list. No built-in thread data
                // is reloaded, so the list stays empty.
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.ThreadData);
                mainVM.MainThreadDataList.Clear();
            }
        }
        // データベースから枠リストを削除
        public ViewModelCommand DeleteDatabaseFrameListCommand {
            get {
                return new ViewModelCommand(DeleteDatabaseFrameList);
            }
        }
        private void DeleteDatabaseFrameList() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DatabaseDelete_Frame + "\r\n" + Resources.MessageBox_Msg_DeleteDatabase_SubMessage, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                // After the file is deleted, the list is refilled only from
                // BuiltInFrameDatas.Create(). BuiltInLoad also appends Create2(), but this path
                // does not.
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.FramaData);
                mainVM.MainFrameDataList.Clear();

                foreach (FrameData td in BuiltInFrameDatas.Create()) {
                    mainVM.MainFrameDataList.Add(td);
                }
            }
        }

        // データベースから生地情報リストを削除
        public ViewModelCommand DeleteDatabaseFabricListCommand {
            get {
                return new ViewModelCommand(DeleteDatabaseFabricList);
            }
        }
        private void DeleteDatabaseFabricList() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DatabaseDelete_Fabric + "\r\n" + Resources.MessageBox_Msg_DeleteDatabase_SubMessage, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                // Both the file and the list are emptied, and nothing is reloaded.
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.FabricData);
                mainVM.MainFabricDataList.Clear();
            }
        }

        // データベースから材料名リストを削除
        public ViewModelCommand DeleteDatabaseSubMaterialListCommand {
            get {
                return new ViewModelCommand(DeleteDatabaseSubMaterialList);
            }
        }
        private void DeleteDatabaseSubMaterialList() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DatabaseDelete_SubMaterial + "\r\n" + Resources.MessageBox_Msg_DeleteDatabase_SubMessage, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                // As with fabrics, the file and the list are emptied and nothing is reloaded.
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.SubMaterialData);
                mainVM.MainSubMaterialDataList.Clear();
            }
        }

        // データベースから機械糸リストを生成
        public ViewModelCommand DeleteDatabaseReconfigureMakerThreadCommand {
            get {
                return new ViewModelCommand(DeleteDatabaseReconfigureMakerThread);
            }
        }
        private void DeleteDatabaseReconfigureMakerThread() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DatabaseDelete_MakerThread + "\r\n" + Resources.MessageBox_Msg_DeleteDatabase_SubMessage, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                DispatcherCollection<ThreadData> TempThreadDataListBase = new DispatcherCollection<ThreadData>(DispatcherHelper.UIDispatcher);
                // The cast requires CreateMakerThreadDataBase to return a
                // DispatcherCollection<ThreadData>; any other runtime type throws
                // InvalidCastException here.
                TempThreadDataListBase = (DispatcherCollection<ThreadData>)SerializeClass.CreateMakerThreadDataBase();

                // 現行のデータから、糸リストデータを取得してデータを上書きする。
                foreach (ThreadData item in TempThreadDataListBase) {
                    // An old entry matches only when MakerCode, ThreadNumber and DetailName all
                    // agree, and among duplicates FirstOrDefault takes the first. Entries with no
                    // match keep the values the fresh base gave them.
                    var result2 = mainVM.AllMakerThreadDataList.Where(x => x.MakerCode == item.MakerCode)
                                                               .Where(x => x.ThreadNumber == item.ThreadNumber)
                                                               .Where(x => x.DetailName == item.DetailName)
                                                               .FirstOrDefault();
                    if (result2 != null) {
                        // Only FactoryCode and bPossession carry over from the current data; every
                        // other field comes from the regenerated base.
                        item.FactoryCode = result2.FactoryCode;
                        item.bPossession = result2.bPossession;
                    }
                }

                // Replaces MainVM's collection reference, then saves that same collection under
                // the MakerThreadDatas key.
                mainVM.AllMakerThreadDataList = TempThreadDataListBase;
                SerializeClass.Serialize(CodeSerialAndDeserial.MakerThreadDatas, mainVM.AllMakerThreadDataList);
            }
        }

        // データベースを削除
        public ViewModelCommand DeleteDatabaseAllCommand {
            get {
                return new ViewModelCommand(DeleteDatabaseAll);
            }
        }
        private void DeleteDatabaseAll() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DatabaseDelete_All + "\r\n" + Resources.MessageBox_Msg_DeleteDatabase_SubMessage, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                // Works in the order thread, frame, fabric, sub-material, maker thread, and each
                // step deletes the file before clearing its list. If a step throws, the later
                // files and lists stay as they were.
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.ThreadData);
                mainVM.MainThreadDataList.Clear();

                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.FramaData);
                mainVM.MainFrameDataList.Clear();
                // When the list reads empty after the clear, it is refilled from
                // BuiltInFrameDatas.Create() only.
                if (mainVM.MainFrameDataList.Count == 0) {
                    foreach (FrameData td in BuiltInFrameDatas.Create()) {
                        mainVM.MainFrameDataList.Add(td);
                    }
                }

                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.FabricData);
                mainVM.MainFabricDataList.Clear();

                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.SubMaterialData);
                mainVM.MainSubMaterialDataList.Clear();

                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.MakerThreadData);
                // The old collection is emptied before it is replaced, so any other holder of that
                // old reference also sees it empty.
                mainVM.AllMakerThreadDataList.Clear();
                // The regenerated maker list is only assigned in memory here; this method does not
                // call Serialize for it.
                mainVM.AllMakerThreadDataList = (DispatcherCollection<ThreadData>)SerializeClass.CreateMakerThreadDataBase();
            }
        }


        // 機日分析の時間割開始を保存
        public ViewModelCommand ReportTimelineStartEditCommand {
            get {
                if (_ReportTimelineStartEditCommand == null) {
                    _ReportTimelineStartEditCommand = new ViewModelCommand(
                        () => {
                            // Saves the start time at once. The on/off flag IsReportTimelineStart
                            // is saved separately by CloseWindow and Close, and the can-execute
                            // below never blocks this command.
                            Settings.Default.SettingReportTimelineStart = ReportTimelineStartDT;
                            Settings.Default.Save();
                        },
                        () => {
                            return true;
                        }
                        );
                }
                return _ReportTimelineStartEditCommand;
            }
        }
        private ViewModelCommand _ReportTimelineStartEditCommand;

        // データベースから機械毎のレポートを削除
        public ViewModelCommand DeleteDatabaseReportListCommand {
            get {
                return new ViewModelCommand(DeleteDatabaseReport);
            }
        }
        private void DeleteDatabaseReport() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes,
                NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true,
                AnimateShow = true,
                ColorScheme = MetroDialogColorScheme.Theme
            };

            // Unlike the other delete confirmations, this message has no added sub-message line.
            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution
                                                                   , Resources.MessageBox_Msg_DatabaseDelete_Report, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {

                // Basicレポートを削除
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.Report);

                // リアルタイムデータを削除
                SerializeClass.DeleteXmlFile((int)EnumSerializeValue.ReportTimeline);

                // Both in-memory report lists are cleared only after both files are deleted.
                mainVM.MainReportList.Clear();
                mainVM.MainReportMachineTickList.Clear();
            }
        }

        // 基本データに戻す。
        public ViewModelCommand BuiltInLoadCommand {
            get {
                return new ViewModelCommand(BuiltInLoad);
            }
        }
        private void BuiltInLoad() {
            var d = new MetroDialogSettings() {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes, NegativeButtonText = Resources.MessageBox_Button_No,
                AnimateHide = true, AnimateShow = true, ColorScheme = MetroDialogColorScheme.Theme
            };

            var result = Models.MahappsAPI.ShowModalMessageExternal(Metro, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_ReloadBuiltin, d, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative) {
                // Each list is cleared and refilled from its built-in source before any Serialize
                // call runs, so the files written at the end match memory.
                mainVM.MainThreadDataList.Clear();
                foreach (ThreadData td in BuiltInThreadDatas.Create()) {
                    mainVM.MainThreadDataList.Add(td);
                }

                mainVM.MainFrameDataList.Clear();
                foreach (FrameData td in BuiltInFrameDatas.Create()) {
                    mainVM.MainFrameDataList.Add(td);
                }
                // Frames get two built-in sets: Create() first, then Create2() appended after it.
                foreach (FrameData td in BuiltInFrameDatas.Create2()) {
                    mainVM.MainFrameDataList.Add(td);
                }

                mainVM.MainFabricDataList.Clear();
                foreach (Fabric td in BuiltInFabricDatas.Create()) {
                    mainVM.MainFabricDataList.Add(td);
                }

                mainVM.MainSubMaterialDataList.Clear();
                foreach (SubMaterial td in BuiltInSubMaterialDatas.Create()) {
                    mainVM.MainSubMaterialDataList.Add(td);
                }

                // The old collection is emptied first, so other holders of it see it empty, and is
                // then replaced by a freshly generated base.
                mainVM.AllMakerThreadDataList.Clear();
                mainVM.AllMakerThreadDataList = (DispatcherCollection<ThreadData>)SerializeClass.CreateMakerThreadDataBase();

                // Five files are written, one per list, each under its own CodeSerialAndDeserial
                // key.
                SerializeClass.Serialize(CodeSerialAndDeserial.AllMachineDatas, mainVM.MainThreadDataList);
                SerializeClass.Serialize(CodeSerialAndDeserial.AllFramDatas, mainVM.MainFrameDataList);
                SerializeClass.Serialize(CodeSerialAndDeserial.AllFabricDatas, mainVM.MainFabricDataList);
                SerializeClass.Serialize(CodeSerialAndDeserial.MakerThreadDatas, mainVM.AllMakerThreadDataList);
                SerializeClass.Serialize(CodeSerialAndDeserial.AllSubMaterialDatas, mainVM.MainSubMaterialDataList);
            }
        }

        // 認証用のMacアドレスを取得する関数
        private void GetNetworkMacAddressKey() {
            // Works in two passes. The first Ethernet interface in enumeration order sets both
            // address fields. Then WMI runs, and the first physical adapter whose PNPDeviceID
            // contains PCI overwrites them. If neither matches, AuthenticationMacAddress keeps its
            // default and workMacAddress stays null.
            System.Collections.Generic.List<NetworkInterface> AllInterface = NetworkInterface.GetAllNetworkInterfaces().ToList();
            foreach (var nii in AllInterface) {
                if (nii.NetworkInterfaceType == NetworkInterfaceType.Ethernet) {
                    // 認証用のMacアドレス
                    byte[] phy = nii.GetPhysicalAddress().GetAddressBytes();
                    // Reads exactly six bytes, so an address shorter than six bytes throws
                    // IndexOutOfRangeException. X2 gives two uppercase hex digits per byte, joined
                    // by dashes.
                    AuthenticationMacAddress = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", phy[0], phy[1], phy[2], phy[3], phy[4], phy[5]);

                    // PhysicalAddress.ToString() gives the same bytes as uppercase hex with no
                    // separators, the form that goes into key generation.
                    workMacAddress = nii.GetPhysicalAddress().ToString();

                    break;
                }
            }


            // A match in this WMI pass replaces the result of the Ethernet pass above.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter");

            foreach (ManagementObject mo in searcher.Get()) {
                Console.WriteLine("++++++++++++++++++++++++++++++++++++++++++");
                Console.WriteLine(mo["Caption"]);
                // Only physical adapters are examined further; the others write Disabled to the
                // console.
                if ((bool)mo["PhysicalAdapter"] == true) {
                    var c = mo["PNPDeviceID"] as string;
                    var d = (string)mo["NetConnectionID"];

                    // The first physical adapter whose device ID contains the substring PCI is
                    // chosen, and the search ends there.
                    if (c.Contains("PCI")) {
                        var macAddress = mo["MACAddress"] as string;
                        // WMI reports the address with colons. Dropping them gives the key input
                        // form, and turning them into dashes gives the display form.
                        workMacAddress = macAddress.Replace(":", "");
                        AuthenticationMacAddress = macAddress.Replace(":", "-");
                        break;
                    }
                    Console.WriteLine("Enabled");
                    Console.WriteLine("MAC アドレス" + "\t\t= " + mo["MACAddress"]);
                    Console.WriteLine("PNPDeviceID" + "\t\t= " + mo["PNPDeviceID"]);
                    Console.WriteLine("NetConnectionID" + "\t= " + mo["NetConnectionID"]);
                }
                else {
                    Console.WriteLine("Disabled");
                }
            }
            return;
        }


        /// <summary>
        /// Holds one IP-enabled adapter's settings, as read by GetNetworkAdaptersForIP and as
        /// accepted by SetAdapterConfig.
        /// </summary>
        public class MNetworkAdapter {
            public string Name { get; set; }
            public bool IsDHCP { get; set; }
            public string IPAddress { get; set; }
            public string SubnetMask { get; set; }
            public string DefaultGateway { get; set; }
            public List<string> DnsServers { get; set; }

            public MNetworkAdapter() {
                // Created empty, so AddRange in GetNetworkAdaptersForIP and ToArray in
                // SetAdapterConfig never meet a null list.
                DnsServers = new List<string>();
            }

            public override string ToString() {
                // The string conversion shows only the connection name held in Name.
                return Name;
            }
        }

        /// <summary>
        /// Outcome of setAdapterConfig. SuccessRebootRequired comes from a combined return code of
        /// exactly 1.
        /// </summary>
        public enum MNetworkAdapterUtilResults {
            Success = 0,
            SuccessRebootRequired = 1,
            Error_TargetNotFound = 2,
            Error_TargetIsNotEnableIP = 3,
            Error_APIFailed = 4,
        }

        /// <summary>
        /// Reads adapter IP configuration from WMI and writes DHCP or static settings back. Every
        /// setter funnels into setAdapterConfig, which reports its outcome as an
        /// MNetworkAdapterUtilResults.
        /// </summary>
        public static class MNetworkAdapterUtil {
            /// <summary>
            /// Shared across all calls and written only on failure, where it holds the OR of the
            /// codes up to the failing call.
            /// </summary>
            public static uint LastAPIErrorCode { get; set; }

            /// <summary>
            /// For each Win32_NetworkAdapter, looks up its Win32_NetworkAdapterConfiguration by
            /// matching SettingID to the adapter GUID, and keeps only IP-enabled configurations.
            /// </summary>
            public static MNetworkAdapter[] GetNetworkAdaptersForIP() {
                var result = new List<MNetworkAdapter>();

                using (var items1 = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter")) {
                    foreach (ManagementObject item1 in items1.Get()) {
                        using (var items2 = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE SettingID = '" + item1["GUID"] + "'")) {
                            foreach (ManagementObject item2 in items2.Get()) {
                                if ((bool)item2["IPEnabled"]) {
                                    // Only the first IP address, the first subnet and the first
                                    // gateway of each WMI array are kept; a missing gateway array
                                    // gives null.
                                    var adapter = new MNetworkAdapter() {
                                        Name = (string)item1["NetConnectionID"],
                                        IsDHCP = (bool)item2["DHCPEnabled"],
                                        IPAddress = ((string[])item2["IPAddress"]).FirstOrDefault(),
                                        SubnetMask = ((string[])item2["IPSubnet"]).FirstOrDefault(),
                                        DefaultGateway = item2["DefaultIPGateway"] != null ? ((string[])item2["DefaultIPGateway"]).FirstOrDefault() : null,
                                    };
                                    if (adapter.DefaultGateway == "0.0.0.0" || adapter.DefaultGateway == adapter.IPAddress) {
                                        adapter.DefaultGateway = String.Empty;
                                    }
                                    // The DNS list is filled only when WMI returns one; otherwise
                                    // DnsServers stays empty.
                                    if ((string[])item2["DNSServerSearchOrder"] != null) {
                                        adapter.DnsServers.AddRange((string[])item2["DNSServerSearchOrder"]);
                                    }
                                    result.Add(adapter);
                                }
                            }
                        }
                    }
                }

                return result.ToArray();
            }

            /// <summary>
            /// DHCP path: only EnableDHCP and the DNS order are applied, and no address arguments
            /// are passed on.
            /// </summary>
            public static MNetworkAdapterUtilResults SetDHCP(string connectionName, string[] dns = null) {
                return setAdapterConfig(connectionName, isDHCP: true, dns: dns);
            }
            public static MNetworkAdapterUtilResults SetStatic(string connectionName, string ipaddress = null, string subnetmask = null, string defaultgateway = null, string[] dns = null) {
                return setAdapterConfig(connectionName, isDHCP: false,
                    ipaddress: ipaddress, subnetmask: subnetmask, defaultgateway: defaultgateway, dns: dns);
            }

            /// <summary>
            /// Takes an entry from GetNetworkAdaptersForIP and applies it back. IsDHCP picks
            /// SetDHCP or SetStatic, and DnsServers goes in as an array, where an empty array means
            /// an empty search order.
            /// </summary>
            public static MNetworkAdapterUtilResults SetAdapterConfig(MNetworkAdapter adapter) {
                if (adapter.IsDHCP) {
                    return SetDHCP(connectionName: adapter.Name, dns: adapter.DnsServers.ToArray());
                }
                else {
                    return SetStatic(connectionName: adapter.Name, ipaddress: adapter.IPAddress, subnetmask: adapter.SubnetMask, defaultgateway: adapter.DefaultGateway, dns: adapter.DnsServers.ToArray());
                }
            }

            // WQL の文字列リテラル用にエスケープする
            private static string EscapeWql(string value) {
                // Backslashes are doubled first and quotes escaped second, so the backslash added
                // for a quote is not doubled again; null becomes empty. Example: a'b becomes a\'b.
                return (value ?? String.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            }

            /// <summary>
            /// Applies the settings to every configuration of every adapter whose NetConnectionID
            /// equals connectionName, combining the WMI return codes with OR into intRet.
            /// </summary>
            private static MNetworkAdapterUtilResults setAdapterConfig(string connectionName, bool isDHCP, string ipaddress = null, string subnetmask = null, string defaultgateway = null, string[] dns = null) {
                if (dns == null) {
                    // A null dns becomes an empty array, so SetDNSServerSearchOrder is still
                    // called, with an empty list.
                    dns = new string[0];
                }

                uint intRet = 0;
                bool isTargetFound = false;
                string[] ipSet = String.IsNullOrEmpty(ipaddress) ? new string[0] : new[] { ipaddress };
                string[] subnetSet = String.IsNullOrEmpty(subnetmask) ? new[] { "255.255.255.0" } : new[] { subnetmask };
                string[] gatewaySet = String.IsNullOrEmpty(defaultgateway) || defaultgateway == "0.0.0.0" || defaultgateway == ipaddress ? null : new[] { defaultgateway };

                // connectionName is escaped for WQL. The GUID in the inner query comes from WMI
                // itself and is inserted as it is.
                using (var items1 = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE NetConnectionID = '" + EscapeWql(connectionName) + "'")) {
                    foreach (ManagementObject item1 in items1.Get()) {
                        using (var items2 = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE SettingID = '" + item1["GUID"] + "'")) {
                            foreach (ManagementObject item2 in items2.Get()) {
                                // Set before the IPEnabled check, so an adapter that exists with
                                // IP disabled returns Error_TargetIsNotEnableIP rather than
                                // Error_TargetNotFound.
                                isTargetFound = true;
                                if (!(bool)item2["IPEnabled"]) {
                                    return MNetworkAdapterUtilResults.Error_TargetIsNotEnableIP;
                                }
                                // EnableDHCP runs in both modes. In static mode it comes first,
                                // and EnableStatic below then replaces it.
                                intRet |= (uint)item2.InvokeMethod("EnableDHCP", null);
                                // Only 0 and 1 count as success. Because codes are ORed, an
                                // earlier 1 followed by a failing 64 makes intRet 65, and 65 is
                                // the value LastAPIErrorCode keeps.
                                if (intRet != 0 && intRet != 1) {
                                    LastAPIErrorCode = intRet;
                                    return MNetworkAdapterUtilResults.Error_APIFailed;
                                }
                                if (!isDHCP) {
                                    // ipSet may be empty when no address was given, and it is
                                    // passed to EnableStatic as it is.
                                    intRet |= (uint)item2.InvokeMethod("EnableStatic", new object[] { ipSet, subnetSet });
                                    if (intRet != 0 && intRet != 1) {
                                        LastAPIErrorCode = intRet;
                                        return MNetworkAdapterUtilResults.Error_APIFailed;
                                    }
                                    if (gatewaySet != null) {
                                        intRet |= (uint)item2.InvokeMethod("SetGateways", new object[] { gatewaySet });
                                        if (intRet != 0 && intRet != 1) {
                                            LastAPIErrorCode = intRet;
                                            return MNetworkAdapterUtilResults.Error_APIFailed;
                                        }
                                    }
                                }
                                // Runs in both modes, with an empty array when no DNS servers were
                                // given.
                                intRet |= (uint)item2.InvokeMethod("SetDNSServerSearchOrder", new object[] { dns });
                                if (intRet != 0 && intRet != 1) {
                                    LastAPIErrorCode = intRet;
                                    return MNetworkAdapterUtilResults.Error_APIFailed;
                                }
                            }
                        }
                    }
                }

                // Reached only when every matching configuration returned 0 or 1 at each step.
                if (!isTargetFound) {
                    return MNetworkAdapterUtilResults.Error_TargetNotFound;
                }

                // With only 0 and 1 accepted, the OR equals 1 when any call asked for a reboot.
                // Codes 1 then 0 give 1 and SuccessRebootRequired, while all zeros give Success.
                if (intRet == 1) {
                    return MNetworkAdapterUtilResults.SuccessRebootRequired;
                }
                else {
                    return MNetworkAdapterUtilResults.Success;
                }
            }
        }

        // ネットワーク情報の取得
        private void GetNetworkIPProperties() {

            // Rebuilds Nic from scratch on each call. It runs from Initialize, and on each timer
            // tick through MainVM's dispatcher.
            Nic.Clear();

            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces(); // 全てのネットワーク情報を習得

            foreach (NetworkInterface adapter in adapters) {
                // Only Ethernet and Wi-Fi interfaces get a row; loopback, tunnel and other types
                // are skipped.
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet) {
                    // アダプター情報を取得
                    NicDetails details = new NicDetails();

                    IPInterfaceProperties properties = adapter.GetIPProperties();

                    details.NicName = adapter.Name;
                    details.Description = adapter.Description;
                    details.NetworkInterfaceType = adapter.NetworkInterfaceType.ToString();
                    // Speed is in bits per second, and integer division by 1,000,000 gives whole
                    // Mbps: 100000000 becomes 100, and 54000000 becomes 54.
                    details.Speed = (adapter.Speed / 1000000).ToString();
                    details.MacAddress = adapter.GetPhysicalAddress().ToString();

                    // パケット送受信の状態
                    details.BytesSent = adapter.GetIPv4Statistics().BytesSent.ToString();
                    // The statistics are read on every refresh, so the byte counts move about
                    // every five seconds while the timer handler is attached.
                    details.BytesReceived = adapter.GetIPv4Statistics().BytesReceived.ToString();

                    // The address fields are filled only when the interface has at least one
                    // unicast address; otherwise they keep NicDetails's initial values.
                    if (properties.UnicastAddresses.Count > 0) {
                        for (int i = 0; i < properties.UnicastAddresses.Count; i++) {
                            // Takes the first IPv4 unicast address and its mask, passing over IPv6
                            // entries.
                            if (properties.UnicastAddresses[i].Address.AddressFamily == AddressFamily.InterNetwork) {
                                details.IPAddress = properties.UnicastAddresses[i].Address.ToString();
                                details.IPMask = properties.UnicastAddresses[i].IPv4Mask.ToString();
                                break;
                            }
                        }
                        for (int i = 0; i < properties.DnsAddresses.Count; i++) {
                            // Entries are joined with CRLF: the first has no prefix and each later
                            // one is preceded by a line break, so two servers show on two lines.
                            // Using += on a null string treats it as empty.
                            if (i != 0) {
                                details.DnsAddresses += "\r\n";
                            }
                            details.DnsAddresses += properties.DnsAddresses[i].ToString();
                        }
                        for (int i = 0; i < properties.DhcpServerAddresses.Count; i++) {
                            if (i != 0) {
                                details.DhcpServerAddresses += "\r\n";
                            }
                            details.DhcpServerAddresses += properties.DhcpServerAddresses[i].ToString();
                        }
                        for (int i = 0; i < properties.GatewayAddresses.Count; i++) {
                            if (i != 0) {
                                details.GatewayAddresses += "\r\n";
                            }
                            // Gateway entries are GatewayIPAddressInformation, so their Address
                            // member is read rather than the entry itself.
                            details.GatewayAddresses += properties.GatewayAddresses[i].Address.ToString();
                        }
                        for (int i = 0; i < properties.WinsServersAddresses.Count; i++) {
                            if (i != 0) {
                                details.WinsServersAddresses += "\r\n";
                            }
                            details.WinsServersAddresses += properties.WinsServersAddresses[i].ToString();
                        }
                    }

                    // An interface with no unicast address still gets a row, with its name, type,
                    // speed, MAC and byte counts.
                    Nic.Add(details);
                }
            }
        }

        /// <summary>
        /// Fills Nic immediately rather than waiting up to 5000 ms for the first timer tick.
        /// </summary>
        public void Initialize() {
            // ネットワーク情報
            GetNetworkIPProperties();
        }
        // ウィンドウを閉じる
        public void CloseWindow() {
            // Saves this window's choices, mirrors ConfirmMode into MainVM's toggle and work
            // instructions the way ChangeConfirmModeCommand does, stops the timer refreshes and
            // asks the view to close.
            Settings.Default.SettingReportTimelineStartBool = IsReportTimelineStart;
            Settings.Default.SettingConfirmMode = (int)ConfirmMode;
            Settings.Default.SettingConnectedMachineMode = (int)ConnectedMachineMode;
            // This branch keys on this view model's ConfirmMode, whereas Close keys on
            // mainVM.ConfirmMode.
            if (ConfirmMode != ConfirmModeEnum.Normal) {
                mainVM.IsConfirmModeToggleCheck = true;
                mainVM.ToggleCheckLabel = Resources.MenuItem_ToggleCheck_ON;
                mainVM.ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick") as Visual;
                mainVM.ToggleCheckFill = Application.Current.FindResource("CheckmarkFill") as Brush;

                foreach (BindingDirection Dir in mainVM.ucDirection.DirectionItems) {
                    uint bIDSeq = 1;
                    foreach (WorkInstruction WI in Dir.WorkInstructionMember) {       // 工程毎の作業指示
                        WI.wiSequenceNumber = bIDSeq;
                        bIDSeq++;

                        if (WI.wiStatus == 0)
                            WI.wiStatus = (int)WorkInstructionStatusEnum.ReadOnlyStaff;
                    }
                }
            }
            else {
                mainVM.ToggleCheckLabel = Resources.MenuItem_ToggleCheck_OFF;
                mainVM.IsConfirmModeToggleCheck = false;
                mainVM.ToggleCheckVisualBrush.Stretch = Stretch.Fill;
                mainVM.ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual;
                mainVM.ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
            }

            // Pushed into MainVM only after the toggle visuals and work instructions have been
            // updated.
            mainVM.ConfirmMode = ConfirmMode;
            mainVM.ConnectedMachineMode = ConnectedMachineMode;

            Settings.Default.Save();

            // Only the handler is removed, so later ticks no longer refresh Nic.
            updateTimer.Elapsed -= OnElapsed_updateTimer;

            // Posted to the UI dispatcher, so the message is raised there whichever thread calls
            // CloseWindow. The close happens only if the view has a Livet messenger trigger for
            // the WindowAction key.
            DispatcherHelper.UIDispatcher.BeginInvoke(
                (Action)(() => {
                    Messenger.Raise(new Livet.Messaging.Windows.WindowActionMessage(
                      Livet.Messaging.Windows.WindowAction.Close, "WindowAction"));
                })
            );
        }

        /// <summary>
        /// Set only in the two-argument path, on load. While it is non-null,
        /// ChangeConfirmModeCommand does nothing.
        /// </summary>
        private frmSetting ViewInstance;

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread. Stopping first keeps ticks from
        /// overlapping while the handler runs.
        /// </summary>
        protected void OnElapsed_updateTimer(object sender, ElapsedEventArgs e) {
            // インターバルタイマ切断待ち
            updateTimer.Stop();

            // With the parameterless constructor, mainVM stays null until LoadedCommand runs, so
            // ticks before the view loads do nothing but start the timer again.
            if (mainVM == null)
            {
                updateTimer.Start();
                return;
            }

            // 仮対応
            mainVM.dispatcher.BeginInvoke((Action)(() => {
                // Nic's Clear and Add run on MainVM's dispatcher thread rather than the timer
                // thread. BeginInvoke returns at once, so the timer restarts before this refresh
                // has finished.
                GetNetworkIPProperties();
            }), null);

            // インターバルタイマ再開
            updateTimer.Start();
        }

        // 仮対応
        public SettingVM() {
            // Reflects whether Shift and Q are held at the moment this object is built.
            IsUraMode = IsUraKeyPressed;
            NetworkPortNo = Settings.Default.SettingNetworkPort;
            // Assigning the label here also creates the cached thread-name command through the
            // requery in its setter.
            UserThreadName = Settings.Default.SettingThreadDataLabel_Original;

            IsReportTimelineStart = Settings.Default.SettingReportTimelineStartBool;
            ReportTimelineStartDT = Settings.Default.SettingReportTimelineStart;

            // Expects MainVM as the parameter; a null parameter is ignored, and mainVM and Metro
            // keep their values.
            LoadedCommand = new DelegateCommand<object>(x => {
                if (x != null) {
                    mainVM = (MainVM)x;
                    // Treated as connected when MainVM reports a connection or already holds any
                    // MainEmbMachineList entries.
                    IsConnectedNetowrk = mainVM.IsConnect || mainVM.MainEmbMachineList.Count != 0;
                    IsEditDataBase = mainVM.IsShowDataBaseWindow;
                    IsEditReport = mainVM.IsShowReportWindow;
                    // In this path, dialogs are owned by the application's main window.
                    Metro = Application.Current.MainWindow as MetroWindow;
                    // Registers this instance with MainVM, so MainVM can reach the settings view
                    // model.
                    mainVM.ViewModelSettingVM = this;
                }
            });




            // The model and key fields are restored from the '-'-joined strings only when a
            // certification was stored.
            if (Settings.Default.SettingCertification) {
                CerMachineNo = Settings.Default.SettingCertification_MachineNo;
                var work = Settings.Default.SettingCertification_Model;
                var outStr = "";
                int loopCount = 0;
                // Splits on '-'. Text before the first dash goes to CerModelName_001, text between
                // the first and second dash to _002, and text after the last dash to _003.
                // Example: A-B-C gives A, B, C; A-B-C-D drops C and puts D in _003; a string with
                // no dash fills only _003.
                for (int i = 0; i < work.Length; i++) {
                    if (work[i] != '-') {
                        outStr = outStr + work[i];
                    }
                    else {
                        if (loopCount == 0) {
                            CerModelName_001 = outStr;

                        }
                        else if (loopCount == 1) {
                            CerModelName_002 = outStr;
                        }
                        outStr = "";
                        loopCount++;
                    }
                }
                CerModelName_003 = outStr;


                outStr = "";
                loopCount = 0;

                // An empty stored key clears all three fields; a non-empty one is split the same
                // way as the model name.
                if (Settings.Default.SettingCertification_AuthenticationKey != String.Empty) {
                    work = Settings.Default.SettingCertification_AuthenticationKey;
                    for (int i = 0; i < work.Length; i++) {
                        if (work[i] != '-') {
                            outStr = outStr + work[i];
                        }
                        else {
                            if (loopCount == 0) {
                                AuthenticationKey1 = outStr;

                            }
                            else if (loopCount == 1) {
                                AuthenticationKey2 = outStr;
                            }
                            outStr = "";
                            loopCount++;
                        }
                    }
                    AuthenticationKey3 = outStr;
                }
                else {
                    AuthenticationKey1 = AuthenticationKey2 = AuthenticationKey3 = String.Empty;
                }
            }


            // Must run before CreateAuthenticationKey, which takes workMacAddress as its input.
            GetNetworkMacAddressKey();


            // Writes the three debug keys by ref straight into the backing fields.
            CertificationFunction.CreateAuthenticationKey(SaltKey_V1000, workMacAddress, ref _DebugKey1, ref _DebugKey2, ref _DebugKey3);


            updateTimer.Elapsed += OnElapsed_updateTimer;
            // Sets 5000 ms between refreshes of the adapter list.
            updateTimer.Interval = 5000;    // [ms]
            updateTimer.Start();
        }

        /// <summary>
        /// MainVM is available at once, so the connection and edit flags are read here rather than
        /// on load.
        /// </summary>
        public SettingVM(MainVM mainVMsrc, Boolean Ura) {
            mainVM = mainVMsrc;
            IsUraMode = Ura;
            IsConnectedNetowrk = mainVM.IsConnect || mainVM.MainEmbMachineList.Count != 0;
            IsEditDataBase = mainVM.IsShowDataBaseWindow;
            IsEditReport = mainVM.IsShowReportWindow;
            NetworkPortNo = Settings.Default.SettingNetworkPort;
            // As in the other constructor, the port assignment above finds the field initializer's
            // equal value and raises nothing.
            UserThreadName = Settings.Default.SettingThreadDataLabel_Original;

            IsReportTimelineStart = Settings.Default.SettingReportTimelineStartBool;
            ReportTimelineStartDT = Settings.Default.SettingReportTimelineStart;
            LoadedCommand = new DelegateCommand<object>(x => {
                if (x != null) {
                    // A parameter that is not a frmSetting leaves ViewInstance, and therefore
                    // Metro, null.
                    ViewInstance = x as frmSetting;
                    // In this path, dialogs are owned by the settings window itself.
                    Metro = ViewInstance as MetroWindow;
                }
            });


            if (Settings.Default.SettingCertification) {
                CerMachineNo = Settings.Default.SettingCertification_MachineNo;
                var work = Settings.Default.SettingCertification_Model;
                var outStr = "";
                int loopCount = 0;
                for (int i = 0; i < work.Length; i++) {
                    if (work[i] != '-') {
                        outStr = outStr + work[i];
                    }
                    else {
                        if (loopCount == 0) {
                            CerModelName_001 = outStr;
                        }
                        else if (loopCount == 1) {
                            CerModelName_002 = outStr;
                        }
                        outStr = "";
                        loopCount++;
                    }
                }
                CerModelName_003 = outStr;


                outStr = "";
                loopCount = 0;
                // Unlike the parameterless constructor, there is no empty check here. An empty
                // stored key leaves keys 1 and 2 unchanged and sets key 3 to empty.
                work = Settings.Default.SettingCertification_AuthenticationKey;
                for (int i = 0; i < work.Length; i++) {
                    if (work[i] != '-') {
                        outStr = outStr + work[i];
                    }
                    else {
                        if (loopCount == 0) {
                            AuthenticationKey1 = outStr;
                        }
                        else if (loopCount == 1) {
                            AuthenticationKey2 = outStr;
                        }
                        outStr = "";
                        loopCount++;
                    }
                }
                AuthenticationKey3 = outStr;
            }


            // This path never calls GetNetworkMacAddressKey or CreateAuthenticationKey, so the MAC
            // display keeps its default and the debug keys stay null.
            updateTimer.Elapsed += OnElapsed_updateTimer;
            updateTimer.Interval = 5000;    // [ms]
            updateTimer.Start();
        }

        public void Open() {
            // Reloads the stored values into this instance for reuse. IsUraMode is forced false
            // and, being a plain auto-property, raises no change; ConfirmMode and
            // ConnectedMachineMode keep whatever they held.
            IsUraMode = false;
            NetworkPortNo = Settings.Default.SettingNetworkPort;
            UserThreadName = Settings.Default.SettingThreadDataLabel_Original;

            IsReportTimelineStart = Settings.Default.SettingReportTimelineStartBool;
            ReportTimelineStartDT = Settings.Default.SettingReportTimelineStart;

            if (Settings.Default.SettingCertification) {
                CerMachineNo = Settings.Default.SettingCertification_MachineNo;
                var work = Settings.Default.SettingCertification_Model;
                var outStr = "";
                int loopCount = 0;
                for (int i = 0; i < work.Length; i++) {
                    if (work[i] != '-') {
                        outStr = outStr + work[i];
                    }
                    else {
                        if (loopCount == 0) {
                            CerModelName_001 = outStr;

                        }
                        else if (loopCount == 1) {
                            CerModelName_002 = outStr;
                        }
                        outStr = "";
                        loopCount++;
                    }
                }
                CerModelName_003 = outStr;


                outStr = "";
                loopCount = 0;
                // As in the two-argument constructor, the key string is split without an empty
                // check.
                work = Settings.Default.SettingCertification_AuthenticationKey;
                for (int i = 0; i < work.Length; i++) {
                    if (work[i] != '-') {
                        outStr = outStr + work[i];
                    }
                    else {
                        if (loopCount == 0) {
                            AuthenticationKey1 = outStr;

                        }
                        else if (loopCount == 1) {
                            AuthenticationKey2 = outStr;
                        }
                        outStr = "";
                        loopCount++;
                    }
                }
                AuthenticationKey3 = outStr;
            }
        }

        public void Close() {
            // Persists the settings from mainVM's ConfirmMode and ConnectedMachineMode rather than
            // this instance's, updates the toggle visuals the same way CloseWindow does, and
            // saves. It neither detaches the timer handler nor closes the window, and it needs
            // mainVM to be set.
            Settings.Default.SettingReportTimelineStartBool = IsReportTimelineStart;
            Settings.Default.SettingConfirmMode = (int)mainVM.ConfirmMode;
            Settings.Default.SettingConnectedMachineMode = (int)mainVM.ConnectedMachineMode;
            if (mainVM.ConfirmMode != ConfirmModeEnum.Normal) {
                mainVM.IsConfirmModeToggleCheck = true;
                mainVM.ToggleCheckLabel = Resources.MenuItem_ToggleCheck_ON;
                mainVM.ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick") as Visual;
                mainVM.ToggleCheckFill = Application.Current.FindResource("CheckmarkFill") as Brush;

                foreach (BindingDirection Dir in mainVM.ucDirection.DirectionItems) {
                    uint bIDSeq = 1;
                    foreach (WorkInstruction WI in Dir.WorkInstructionMember) {       // 工程毎の作業指示
                        // The same per-direction renumbering as in ChangeConfirmModeCommand: every
                        // direction starts again at 1.
                        WI.wiSequenceNumber = bIDSeq;
                        bIDSeq++;
                        if (WI.wiStatus == 0)
                            WI.wiStatus = (int)WorkInstructionStatusEnum.ReadOnlyStaff;
                    }
                }
            }
            else {
                mainVM.ToggleCheckLabel = Resources.MenuItem_ToggleCheck_OFF;
                mainVM.IsConfirmModeToggleCheck = false;
                mainVM.ToggleCheckVisualBrush.Stretch = Stretch.Fill;
                mainVM.ToggleCheckVisualBrush.Visual = Application.Current.FindResource("appbar_checkmark_thick_unchecked") as Visual;
                mainVM.ToggleCheckFill = Application.Current.FindResource("BlackBrush") as Brush;
            }

            Settings.Default.Save();
        }

        /// <summary>
        /// True when either Shift key and Q are both down at the moment of reading. Only the
        /// parameterless constructor reads it.
        /// </summary>
        private Boolean IsUraKeyPressed {
            get {
                return
                    ((Keyboard.GetKeyStates(Key.LeftShift) & KeyStates.Down) == KeyStates.Down ||
                    (Keyboard.GetKeyStates(Key.RightShift) & KeyStates.Down) == KeyStates.Down)
                    && (Keyboard.GetKeyStates(Key.Q) & KeyStates.Down) == KeyStates.Down;
            }
        }

    }
}
