/*
 * Backs a dialog that edits one thread colour entry in two ways: by typing or scanning into a
 * working copy of the entry, or by choosing from a maker catalogue grouped by name. The
 * constructor clones the given entry and the catalogue, builds the name list, wires change
 * handlers and creates a 100 ms timer. The Loaded command then hooks the view's tab control so
 * that only the OK button for the visible tab is shown. Each OK command checks required fields and
 * duplicate codes against the owner's lists, copies values into the caller's object and closes the
 * window through the Messenger. Every settings change is saved at once.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using LivetPMS.Properties;
using System.Windows.Input;
using System;
using System.Globalization;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using LivetPMS.Models;
using LivetPMS.Views;
using System.Windows.Threading;

namespace LivetPMS.ViewModels
{
    public class SendDB_ThreadColorEditDialogVM : Livet.ViewModel
    {
        /// <summary>
        /// Owner whose thread, maker, fabric and sub-material lists are searched by both CanExecute
        /// methods for duplicate numbers and factory codes.
        /// </summary>
        MainVM MainVM;

        private string _MakerThreadDataName;
        /// <summary>
        /// Selected catalogue name. Setting it does not refill MakerThreadList by itself; cbUpdate
        /// must be called for that.
        /// </summary>
        public string MakerThreadDataName
        {
            set
            {
                if (_MakerThreadDataName == value)
                    return;
                _MakerThreadDataName = value;
                RaisePropertyChanged("MakerThreadDataName");
            }
            get
            {
                return _MakerThreadDataName;
            }
        }

        /// <summary>
        /// Distinct catalogue names for the combo box. It is filled once in the constructor and
        /// attached as ItemsSource when the view loads.
        /// </summary>
        public ObservableCollection<string> ThreadDataListCmbContent { get; private set; }
        /// <summary>
        /// The dialog's own list, built from Clone() of each caller row, so filtering and selection
        /// here work on copies rather than the caller's collection.
        /// </summary>
        private ObservableCollection<ThreadData> AllMakerThreadDataList;
        /// <summary>
        /// Set only when LoadedCommand runs with a non-null view. The tab handler dereferences it,
        /// so it must be set before that handler is attached.
        /// </summary>
        private frmSendDB_ThreadColorEditDialog ViewInstance;
        /// <summary>
        /// Debounce timer for scanner input. Each BarcodeString change restarts it, and its Tick
        /// parses the settled text once.
        /// </summary>
        private DispatcherTimer barcodeEditTimer = null;

        //Window 確認用メッセージ（バインドしてます）
        private string _FormTitle;
        public string FormTitle
        {
            get { return _FormTitle; }
            set
            {
                if (_FormTitle == value)
                    return;
                _FormTitle = value;
                RaisePropertyChanged("FormTitle");
            }
        }

        private bool _bThreadEdit;
        /// <summary>
        /// True when the dialog is opened to edit an existing entry. It shows the maker tab, turns
        /// on the duplicate checks in MakerUpdateCanExecute, and makes MakerUpdate keep the
        /// original RegisterCode.
        /// </summary>
        public bool bThreadEdit
        {
            get { return _bThreadEdit; }
            set
            {
                if (_bThreadEdit == value)
                    return;
                _bThreadEdit = value;
                RaisePropertyChanged("bThreadEdit");
            }
        }

        private Visibility _ViewMakerTab;
        public Visibility ViewMakerTab
        {
            get { return _ViewMakerTab; }
            set
            {
                if (_ViewMakerTab == value)
                    return;
                _ViewMakerTab = value;
                RaisePropertyChanged("ViewMakerTab");
            }
        }

        private int _SelectMaker;
        /// <summary>
        /// Set to 0 in the constructor and not read elsewhere in this class.
        /// </summary>
        public int SelectMaker
        {
            set
            {
                if (_SelectMaker == value)
                    return;
                _SelectMaker = value;
                RaisePropertyChanged("SelectMaker");
            }
            get
            {
                return _SelectMaker;
            }
        }

        /// <summary>
        /// ThreadData
        /// </summary>
        /// 
        private ThreadData _Origin;
        private ThreadData _ThreadData;
        public ThreadData ThreadData
        {
            get { return _ThreadData; }
            set
            {
                // Compares against _Origin, not the clone, so assigning the same source object
                // again does not discard edits. A null value would throw at Clone, so callers must
                // pass an entry.
                if (this._Origin == value)
                    return;
                this._Origin = value;
                // The dialog edits a clone. _Origin stays untouched until Update or MakerUpdate copies
                // the values back, so Cancel leaves the caller's entry unchanged.
                this._ThreadData = (ThreadData)this._Origin.Clone();
                RaisePropertyChanged("ThreadData");
                // Reading OriginalOkCommand here creates the command on first use, so the button
                // re-queries UpdateCanExecute with the new clone.
                this.OriginalOkCommand.RaiseCanExecuteChanged();
            }
        }

        private ObservableCollection<ThreadData> _MakerThreadList;
        public ObservableCollection<ThreadData> MakerThreadList
        {
            get { return _MakerThreadList; }
            set
            {
                if (this._MakerThreadList == value)
                    return;
                this._MakerThreadList = value;
                RaisePropertyChanged("MakerThreadList");
            }
        }

        private ThreadData _MakerThread;
        /// <summary>
        /// Entry shown on the maker tab. It starts as a blank entry that carries only the source
        /// RegisterCode. Each change re-queries MakerOkCommand.
        /// </summary>
        public ThreadData MakerThread
        {
            get { return _MakerThread; }
            set
            {
                if (this._MakerThread == value)
                    return;
                this._MakerThread = value;
                RaisePropertyChanged("MakerThread");
                this.MakerOkCommand.RaiseCanExecuteChanged();
            }
        }


        private string _MakerThreadFactoryCode;
        /// <summary>
        /// Factory code typed on the maker tab, kept apart from MakerThread. MakerUpdateCanExecute
        /// writes it into MakerThread.FactoryCode and MakerUpdate writes it into the original.
        /// </summary>
        public string MakerThreadFactoryCode
        {
            get { return _MakerThreadFactoryCode; }
            set
            {
                if (_MakerThreadFactoryCode == value)
                    return;
                _MakerThreadFactoryCode = value;
                RaisePropertyChanged("MakerThreadFactoryCode");
                this.MakerOkCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// バーコード入力を受け付ける
        /// </summary>
        private string _BarcodeString = string.Empty;
        private string barcodeString = string.Empty;
        public string BarcodeString
        {
            set
            {
                // Identical text returns before the timer is touched, so the pending parse is
                // neither delayed nor restarted.
                if (_BarcodeString == value)
                    return;

                // A running timer means this change arrived within 100 ms of the last one, so it
                // belongs to the same burst and is kept whole. After a quiet period, the next
                // value is taken as a new scan appended to the old text.
                if (barcodeEditTimer.IsEnabled)
                    barcodeEditTimer.Stop();
                else
                {
                    // スキャナから複数読み込みした際に\r文字などで削られて渡ってくるため、前回の情報（_BarcodeString）との差を切り抜く。
                    string scannedStr = value;
                    // Only the length of the old text is cut off; its content is not compared. For
                    // example, previous "ABC12" and new "ABC12XYZ99" give "XYZ99". If the new text
                    // is shorter than the old one, as with "AB", it becomes empty.
                    if (scannedStr.Length < _BarcodeString.Length)
                        value = string.Empty;
                    else
                        value = scannedStr.Remove(0, _BarcodeString.Length);
                }

                _BarcodeString = value;
                // Restarting here means BarcodeStringPropChanged runs only after 100 ms without
                // further changes.
                barcodeEditTimer.Start();
                RaisePropertyChanged("BarcodeString");
                this.OriginalOkCommand.RaiseCanExecuteChanged();
            }
            get
            {
                return _BarcodeString;
            }

        }


        //値を設定する
        public SendDB_ThreadColorEditDialogVM(ThreadData src, bool bOriginalEdit, ref Livet.DispatcherCollection<ThreadData> srcAllMakerThreadDataList, MainVM Owner)
        {
            // Created first so the view can bind the Loaded command whatever happens later in
            // construction.
            this.LoadedCommand = new DelegateCommand<object>(this.ExecuteLoadedCommand);

            // Goes through the setter, which stores src as _Origin and makes the clone that the
            // original tab edits.
            ThreadData = src;
            MainVM = Owner;

            AllMakerThreadDataList = new ObservableCollection<ThreadData>();
            foreach (var row in srcAllMakerThreadDataList)
            {
                AllMakerThreadDataList.Add((ThreadData)row.Clone());
            }
            // The field starts as null, so this assignment raises change notification, and the
            // empty code keeps the maker OK button disabled until a code is entered.
            MakerThreadFactoryCode = string.Empty;
            
            ThreadDataListCmbContent = new ObservableCollection<string>();
            // Must follow the catalogue copy above, because the names are grouped from
            // AllMakerThreadDataList.
            CreateThreadDataListCmbContent();

            bThreadEdit = bOriginalEdit;
            if (bThreadEdit)
                ViewMakerTab = System.Windows.Visibility.Visible;
            else
            {
                ViewMakerTab = System.Windows.Visibility.Collapsed;
            }
            FormTitle = Resources.ThreadColorEditDialog_Title;

            SelectMaker = 0;
            // With an empty catalogue no name is chosen and the maker list stays empty.
            MakerThreadDataName = ThreadDataListCmbContent.FirstOrDefault();
            // Must exist before cbUpdate, which calls Clear on it.
            MakerThreadList = new ObservableCollection<ThreadData>();
            cbUpdate();
            MakerThread = new ThreadData { RegisterCode = src.RegisterCode };

            // These handlers are attached to the objects that exist now. The Settings handler is
            // removed only by CloseCommand.
            this.MakerThread.PropertyChanged += MakerThreadEventChanged;
            this.ThreadData.PropertyChanged += ThreadDataEventChanged;
            // Settings.Default is shared by the application, so this subscription keeps the dialog
            // referenced until CloseCommand removes it.
            Settings.Default.PropertyChanged += SettingChanged;

            // Created last. The BarcodeString setter uses this timer, so it would throw if a value
            // arrived before this point.
            barcodeEditTimer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromMilliseconds(100)
            };
            barcodeEditTimer.Tick += BarcodeStringPropChanged;
            barcodeEditTimer.Stop();
        }



        private void MakerThreadEventChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.MakerOkCommand.RaiseCanExecuteChanged();
        }

        private void ThreadDataEventChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OriginalOkCommand.RaiseCanExecuteChanged();
        }

        public void Initialize()
        {
        }

        //読み込みが完了したら動作するハンドラをセット
        public ICommand LoadedCommand { get; private set; }

        private void ExecuteLoadedCommand(object x)
        {
            if (x != null)
            {
                // The cast throws if the command parameter is not this dialog's view type.
                ViewInstance = (frmSendDB_ThreadColorEditDialog)x;
                ViewInstance.cbThreadList.ItemsSource = ThreadDataListCmbContent;

                ViewInstance.tabControl.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(tabControl_SelectedIndexChanged);

                // With the maker tab hidden, the window shrinks to fit the single tab. Otherwise
                // focus goes to the barcode box so that a scan can start at once.
                if (ViewMakerTab == System.Windows.Visibility.Collapsed)
                {
                    ViewInstance.SizeToContent = SizeToContent.WidthAndHeight;
                }
                else
                {
                    ViewInstance.tbBarcode.Focus();
                }
                // Sets the initial button state, because the SelectionChanged handler fires only
                // on later changes. Indices other than 0 and 1 leave both buttons as they are.
                if (ViewInstance.tabControl.SelectedIndex == 0)
                {
                    ViewInstance.btnOriginalOk.Visibility = Visibility.Visible;
                    ViewInstance.btnMakerOk.Visibility = Visibility.Hidden;
                }
                else if (ViewInstance.tabControl.SelectedIndex == 1)
                {
                    ViewInstance.btnOriginalOk.Visibility = Visibility.Hidden;
                    ViewInstance.btnMakerOk.Visibility = Visibility.Visible;
                }

            }
        }

        /// <summary>
        /// SelectionChanged is a routed event, so selection changes in child controls such as the
        /// thread combo box bubble here as well. Reading the tab's SelectedIndex makes those extra
        /// calls reapply the same button state.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (ViewInstance.tabControl.SelectedIndex)
            {
                case 0:
                    ViewInstance.btnOriginalOk.Visibility = Visibility.Visible;
                    ViewInstance.btnMakerOk.Visibility = Visibility.Hidden;
                    break;
                case 1:
                    ViewInstance.btnOriginalOk.Visibility = Visibility.Hidden;
                    ViewInstance.btnMakerOk.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        private void SettingChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Persists every settings change straight away, including the barcode range settings
            // edited in this dialog.
            Settings.Default.Save();
        }

        /// <summary>
        /// バーコードの編集結果を格納する
        /// </summary>
        protected void BarcodeStringPropChanged(object sender, EventArgs e)
        {
            // Stopping first makes the parse run once for each burst of input rather than on every
            // tick.
            barcodeEditTimer.Stop();

            //従来は指定文字数分切り出していたが、ユーザーが入力済みの文字数を入力したら対象がなかったものとする。
            //後ろの文字が欠けても読み込むように変更

            if (Settings.Default.SettingThreadEdittingBarcode_Color)
            {
                try
                {
                    // Inclusive length, clipped to the text. For example, start 2 and end 7 give 6
                    // characters; on "AB123" (length 5), 2 + 6 > 5, so the count becomes 3 and the
                    // field reads "123". A start past the end makes the count negative, so the
                    // check below fails and the field is reset.
                    int CharCount = Settings.Default.SettingThreadEdittingBarcodeCharEnd_Color - Settings.Default.SettingThreadEdittingBarcodeStartChar_Color + 1;
                    if (Settings.Default.SettingThreadEdittingBarcodeStartChar_Color + CharCount > BarcodeString.Length)
                    {
                        CharCount = BarcodeString.Length - Settings.Default.SettingThreadEdittingBarcodeStartChar_Color;
                    }

                    if ((BarcodeString.Length != 0) && (CharCount != 0) && (CharCount > 0) && (BarcodeString.Length >= CharCount + Settings.Default.SettingThreadEdittingBarcodeStartChar_Color))
                    {
                        string str1 = BarcodeString.Substring(Settings.Default.SettingThreadEdittingBarcodeStartChar_Color, CharCount);
                        // The digits are parsed as decimal, not hex. Non-digits, or values above
                        // UInt32.MaxValue, throw and fall into the catch, which resets the colour
                        // to 0.
                        ThreadData.Color = UInt32.Parse(str1); //11桁 = $FFyyyyyy
                        // Forces the top byte to FF whatever the parsed number was. The colour
                        // picker path leaves that byte at zero.
                        ThreadData.Color = ThreadData.Color | 0xFF000000;
                    }
                    else
                    {
                        ThreadData.Color = 0x00000000;
                    }
                }
                catch
                {
                    ThreadData.Color = 0x00000000;
                }
            }


            if (Settings.Default.SettingThreadEdittingBarcode_ColorCode)
            {
                try
                {
                    int CharCount = Settings.Default.SettingThreadEdittingBarcodeCharEnd_ColorCode - Settings.Default.SettingThreadEdittingBarcodeStartChar_ColorCode + 1;

                    if (Settings.Default.SettingThreadEdittingBarcodeStartChar_ColorCode + CharCount > BarcodeString.Length)
                    {
                        CharCount = BarcodeString.Length - Settings.Default.SettingThreadEdittingBarcodeStartChar_ColorCode;
                    }

                    if ((BarcodeString.Length != 0) && (CharCount != 0) && (CharCount > 0) && (BarcodeString.Length >= CharCount + Settings.Default.SettingThreadEdittingBarcodeStartChar_ColorCode))
                    {

                        string str1 = BarcodeString.Substring(Settings.Default.SettingThreadEdittingBarcodeStartChar_ColorCode, CharCount);
                        // UInt16 parse, so more than 65535 or any non-digit resets the number to 0
                        // through the catch. A zero number also keeps OriginalOkCommand disabled.
                        ThreadData.ThreadNumber = UInt16.Parse(str1);
                    }
                    else
                    {
                        ThreadData.ThreadNumber = 0;
                    }
                }
                catch
                {
                    ThreadData.ThreadNumber = 0;
                }
            }

            if (Settings.Default.SettingThreadEdittingBarcode_Name)
            {
                try
                {
                    int CharCount = Settings.Default.SettingThreadEdittingBarcodeCharEnd_Name - Settings.Default.SettingThreadEdittingBarcodeStartChar_Name + 1;

                    if (Settings.Default.SettingThreadEdittingBarcodeStartChar_Name + CharCount > BarcodeString.Length)
                    {
                        CharCount = BarcodeString.Length - Settings.Default.SettingThreadEdittingBarcodeStartChar_Name;
                    }

                    if ((BarcodeString.Length != 0) && (CharCount != 0) && (CharCount > 0) && (BarcodeString.Length >= CharCount + Settings.Default.SettingThreadEdittingBarcodeStartChar_Name))
                    {
                        // Taken as raw text with no parsing, so only an out-of-range window clears
                        // the name.
                        ThreadData.FreeName = BarcodeString.Substring(Settings.Default.SettingThreadEdittingBarcodeStartChar_Name, CharCount);
                    }
                    else
                    {
                        ThreadData.FreeName = "";
                    }
                }
                catch
                {
                    ThreadData.FreeName = "";
                }

            }

            if (Settings.Default.SettingThreadEdittingBarcode_FactoryCode)
            {
                try
                {
                    int CharCount = Settings.Default.SettingThreadEdittingBarcodeCharEnd_FactoryCode - Settings.Default.SettingThreadEdittingBarcodeStartChar_FactoryCode + 1;

                    if (Settings.Default.SettingThreadEdittingBarcodeStartChar_FactoryCode + CharCount > BarcodeString.Length)
                    {
                        CharCount = BarcodeString.Length - Settings.Default.SettingThreadEdittingBarcodeStartChar_FactoryCode;
                    }
                    if ((BarcodeString.Length != 0) && (CharCount != 0) && (CharCount > 0) && (BarcodeString.Length >= CharCount + Settings.Default.SettingThreadEdittingBarcodeStartChar_FactoryCode))
                    {
                        // An empty result here disables OriginalOkCommand, because
                        // UpdateCanExecute requires a non-empty factory code.
                        ThreadData.FactoryCode = BarcodeString.Substring(Settings.Default.SettingThreadEdittingBarcodeStartChar_FactoryCode, CharCount);
                    }
                    else
                    {
                        ThreadData.FactoryCode = "";
                    }
                }
                catch
                {
                    ThreadData.FactoryCode = "";
                }
            }

            barcodeString = BarcodeString;
        }

        #region BarcodePropChangeCommand

        private ViewModelCommand _BarcodePropChangeCommand;

        public ViewModelCommand BarcodePropChangeCommand
        {
            get
            {
                if (_BarcodePropChangeCommand == null)
                {
                    // Lets the view save the barcode range settings on demand, in addition to the
                    // save in SettingChanged.
                    _BarcodePropChangeCommand = new ViewModelCommand(() =>
                    {
                        Settings.Default.Save();
                    });
                }
                return _BarcodePropChangeCommand;
            }
        }
        #endregion

        #region CloseCommand

        private ViewModelCommand _CloseCommand;

        public ViewModelCommand CloseCommand
        {
            get
            {
                if (_CloseCommand == null)
                {
                    // Runs on window close. Removing the handler from the shared Settings object
                    // lets this dialog be released and stops later setting changes from saving
                    // through it. This command does not close the window itself.
                    _CloseCommand = new ViewModelCommand(() =>
                    {
                        Settings.Default.PropertyChanged -= SettingChanged;
                        Settings.Default.Save();
                    });
                }
                return _CloseCommand;
            }
        }
        #endregion

        #region CancelCommand

        private ViewModelCommand _CancelCommand;

        public ViewModelCommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                {
                    _CancelCommand = new ViewModelCommand(Cancel);
                }
                return _CancelCommand;
            }
        }

        public void Cancel()
        {
            // Closes by sending the "Close" message key to the view. Only the clone was edited, so
            // nothing is copied back.
            this.Messenger.Raise(new Livet.Messaging.Windows.WindowActionMessage(Livet.Messaging.Windows.WindowAction.Close, "Close"));
        }
        #endregion

        #region UpdateCommand

        private ViewModelCommand _OriginalOkCommand;

        public ViewModelCommand OriginalOkCommand
        {
            get
            {
                if (_OriginalOkCommand == null)
                {
                    _OriginalOkCommand = new ViewModelCommand(Update, UpdateCanExecute);
                }
                return _OriginalOkCommand;
            }
        }

        public bool UpdateCanExecute()
        {
            // Required fields. Only the empty string is rejected for the factory code; a null code
            // passes this test.
            if ((ThreadData.RegisterCode == 0) || (ThreadData.ThreadNumber == 0) || (ThreadData.FactoryCode == string.Empty))
            {
                return false;
            }

            //手動で番手を変えたらNGとする 初回登録時は動作させない
            foreach (var row in MainVM.MainThreadDataList)
            {
                // A matching number rejects only when the user has changed it. The entry's own
                // unchanged number is in this list as well and must pass. For example, original
                // 120 edited to 150 fails if any row has 150, while keeping 120 passes.
                if (ThreadData.ThreadNumber == row.ThreadNumber)
                {
                    if (_Origin.ThreadNumber != ThreadData.ThreadNumber)
                    {   //同DB内に同じ番手があってだめ
                        return false;
                    }
                }
            }

            //工場コードを変えたら重複チェックして、NGとする
            foreach (var row in MainVM.MainThreadDataList)
            {
                if (ThreadData.FactoryCode == row.FactoryCode)
                {
                    if (_Origin.FactoryCode != ThreadData.FactoryCode)
                    {
                        return false;
                    }
                }
            }

            // Uses the owner's maker list, not this dialog's cloned copy.
            foreach (var row in MainVM.AllMakerThreadDataList)
            {
                if (ThreadData.FactoryCode == row.FactoryCode)
                {
                    if (_Origin.FactoryCode != ThreadData.FactoryCode)
                    {
                        return false;
                    }

                }
            }

            // Fabric and sub-material codes reject on any match, even when the code is unchanged,
            // because a code must not be shared across material kinds.
            foreach (var row in MainVM.MainFabricDataList)
            {
                if (ThreadData.FactoryCode == row.FactoryCode)
                {
                    return false;
                }
            }

            foreach (var row in MainVM.MainSubMaterialDataList)
            {
                if (ThreadData.FactoryCode == row.FactoryCode)
                {
                    return false;
                }
            }

            return true;
        }

        public void Update()
        {
            // Copies field by field into the caller's object rather than replacing it, so lists
            // that already hold that object see the new values.
            _Origin.RegisterCode = _ThreadData.RegisterCode;
            _Origin.Color = _ThreadData.Color;
            _Origin.MakerCode = _ThreadData.MakerCode;
            _Origin.ThreadNumber = _ThreadData.ThreadNumber;
            _Origin.DetailName = _ThreadData.DetailName;
            _Origin.FreeName = _ThreadData.FreeName;
            _Origin.FactoryCode = _ThreadData.FactoryCode;
            _Origin.bPossession = _ThreadData.bPossession;

            //登録画面閉じる
            this.Messenger.Raise(new Livet.Messaging.Windows.WindowActionMessage(Livet.Messaging.Windows.WindowAction.Close, "Close"));
        }
        #endregion

        #region ColorEditCommand

        private ViewModelCommand _ColorEditCommand;

        public ViewModelCommand ColorEditCommand
        {
            get
            {
                if (_ColorEditCommand == null)
                {
                    _ColorEditCommand = new ViewModelCommand(ColorEdit);
                }
                return _ColorEditCommand;
            }
        }

        /// <summary>
        /// Packs RGB as six hex digits and drops alpha. For example, R=0x12, G=0xAB, B=0x00 gives
        /// "12-AB-00", which becomes "12AB00".
        /// </summary>
        public string ToHexadecimal(System.Windows.Media.Color source)
        {
            return BitConverter.ToString(new byte[] { source.R, source.G, source.B }).Replace("-", "");
        }
        public System.Windows.Media.Color HexadecimalToColor(string source)
        {
            // Strips '#' and '-' and pairs the remaining characters by index into bytes. For
            // example, "#12AB00" gives 18, 171, 0. With fewer than six hex digits, the byte
            // lookups below throw.
            var bytes =
                source
                    .TrimStart('#')
                    .Where(a => a != '-')
                    .Select((char c, int i) => Tuple.Create(c, i))
                    .GroupBy(a => a.Item2 / 2, a => a.Item1)
                    .OrderBy(a => a.Key)
                    .Select(a => byte.Parse(new string(a.ToArray()), NumberStyles.HexNumber))
                    .ToArray();

            return System.Windows.Media.Color.FromRgb(bytes[0], bytes[1], bytes[2]);
        }

        private void ColorEdit()
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            // Cancelling the picker leaves the colour unchanged.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Windows.Media.Color wpfColor = System.Windows.Media.Color.FromArgb(dlg.Color.A, dlg.Color.R, dlg.Color.G, dlg.Color.B);
                // "12AB00" becomes 0x0012AB00 = 1223424, so the top byte stays zero here.
                ThreadData.Color = (UInt32)Convert.ToInt32(ToHexadecimal(wpfColor), 16);
            }
        }

        #endregion

        #region MakerUpdateCommand

        private ViewModelCommand _MakerOkCommand;

        public ViewModelCommand MakerOkCommand
        {
            get
            {
                if (_MakerOkCommand == null)
                {
                    _MakerOkCommand = new ViewModelCommand(MakerUpdate, MakerUpdateCanExecute);
                }
                return _MakerOkCommand;
            }
        }

        public bool MakerUpdateCanExecute()
        {
            if (MakerThread == null)
            {
                return false;
            }
            // A blank maker entry fails here, because a number and a typed factory code are both
            // required.
            if ((MakerThread.ThreadNumber == 0) || (MakerThreadFactoryCode == string.Empty))
            {
                return false;
            }

            // Side effect: each CanExecute query copies the typed code into MakerThread, so the
            // checks below and the bound view see the current code.
            MakerThread.FactoryCode = MakerThreadFactoryCode;
            if (bThreadEdit)
            {
                //手動で番手或いは色コードの番手が異なる場合のみ
                foreach (var row in MainVM.MainThreadDataList)
                {
                    // Both branches return false, so any row in MainThreadDataList with the same
                    // ThreadNumber rejects the choice, whether or not colour and name also match.
                    if (MakerThread.ThreadNumber == row.ThreadNumber)
                    {
                        if ((MakerThread.Color == row.Color) && (MakerThread.DetailName == row.DetailName))
                        {
                            return false;
                        }
                        else if (MakerThread.ThreadNumber == row.ThreadNumber)
                        {
                            //同DB内に同じ番手があってだめ
                            return false;
                        }
                    }
                }

                foreach (var row in MainVM.MainThreadDataList)
                {
                    if (MakerThread.FactoryCode == row.FactoryCode)
                    {
                        // Because the row code equals the maker code, this test means the maker
                        // code differs from the original's code. A match is therefore allowed only
                        // when the code is unchanged.
                        if (_Origin.FactoryCode != row.FactoryCode)
                        {
                            return false;
                        }
                    }
                }

                foreach (var row in MainVM.AllMakerThreadDataList)
                {
                    if (MakerThread.FactoryCode == row.FactoryCode)
                    {
                        if (_Origin.FactoryCode != row.FactoryCode)
                        {
                            return false;
                        }
                    }
                }

                foreach (var row in MainVM.MainFabricDataList)
                {
                    if (MakerThread.FactoryCode == row.FactoryCode)
                    {
                        return false;
                    }
                }

                foreach (var row in MainVM.MainSubMaterialDataList)
                {
                    if (MakerThread.FactoryCode == row.FactoryCode)
                    {
                        return false;
                    }
                }
            }

            // Checked in both modes. MakerThread starts with the source RegisterCode, so an entry
            // created with code 0 cannot be saved from this tab.
            if (MakerThread.RegisterCode == 0)
            {
                return false;
            }

            return true;
        }

        public void MakerUpdate()
        {
            // When editing an existing entry, its RegisterCode is kept. Only a new entry takes the
            // code from MakerThread.
            if (!bThreadEdit)
            {
                _Origin.RegisterCode = MakerThread.RegisterCode;
            }
            _Origin.Color = MakerThread.Color;
            _Origin.MakerCode = MakerThread.MakerCode;
            _Origin.ThreadNumber = MakerThread.ThreadNumber;
            // The name is replaced with the configured label instead of the catalogue's
            // DetailName.
            _Origin.DetailName = Settings.Default.SettingThreadDataLabel_Original;
            _Origin.FreeName = MakerThread.FreeName;
            _Origin.FactoryCode = MakerThreadFactoryCode;
            _Origin.bPossession = MakerThread.bPossession;

            //登録画面閉じる
            this.Messenger.Raise(new Livet.Messaging.Windows.WindowActionMessage(Livet.Messaging.Windows.WindowAction.Close, "Close"));
        }
        #endregion

        //スレッドリスト設定
        private void CreateThreadDataListCmbContent()
        {
            // LINQ GroupBy keeps keys in order of first appearance, so rows named A, B, A, C give
            // the names A, B and C.
            var query = from x in AllMakerThreadDataList
                        group x by new { x.DetailName } into grp
                        select new { grp.Key.DetailName };
            var items1 = query.ToArray();
            for (int i = 0; i < items1.Length; i++)
            {
                ThreadDataListCmbContent.Add(items1[i].DetailName);
            }
        }

        //コンボボックスのスレッドリストを更新
        public void cbUpdate()
        {
            // Refills the same collection instance, so bound controls get Clear and Add
            // notifications rather than losing their binding. Rows are matched by exact
            // DetailName.
            MakerThreadList.Clear();
            foreach (ThreadData row in this.AllMakerThreadDataList)
            {
                if (row.DetailName == MakerThreadDataName)
                {
                    MakerThreadList.Add(row);
                }
            }
        }
    }
}
