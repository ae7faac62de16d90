using System;
using System.Linq;
using System.Windows.Input;
using Livet;
using Livet.Commands;
using Livet.Messaging;
using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.ValueConverter;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// The database screen: MainVM's thread, frame, fabric and sub-material lists with their
    /// editors, and the send of the four lists to the connected machines. Every change is saved to
    /// its list file at once; the maker threads, edited in their grid, are saved when the window
    /// closes.
    /// </summary>
    public class SendDataBaseVM : ViewModel
    {
        /// <summary>
        /// Message keys of the dialogs; the window opens the matching view, modally.
        /// </summary>
        public const string ThreadColorEditDialogKey = "ThreadColorEditDialog";
        public const string SubMaterialDialogKey = "SubMaterialDialog";
        public const string SendingDialogKey = "SendingDialog";

        private readonly MainVM mainVM;

        /// <summary>
        /// The window, the owner of the messages.
        /// </summary>
        private MetroWindow ViewInstance;

        /// <summary>
        /// The list entries being edited in the frame and fabric tabs; null for a new entry.
        /// </summary>
        private FrameData editFrameOrigin;
        private Fabric editFabricOrigin;

        /// <summary>
        /// Only one database window is open at a time: the menu command stays disabled until it
        /// closes.
        /// </summary>
        public SendDataBaseVM(MainVM mainVM)
        {
            this.mainVM = mainVM;
            mainVM.ViewModelSendDataBase = this;
            mainVM.IsShowDataBaseWindow = false;

            LoadedCommand = new DelegateCommand<object>(x => ViewInstance = x as MetroWindow);
            EditFrame = new FrameData { bPossession = true };
            EditFabric = NewFabric();
        }

        /// <summary>
        /// The lists are bound through MainVM, so a list that the settings replace is followed.
        /// </summary>
        public MainVM MainVM
        {
            get { return mainVM; }
        }

        /// <summary>
        /// Takes the window (frmSendDataBase) as the owner of the messages.
        /// </summary>
        public ICommand LoadedCommand { get; private set; }

        /// <summary>
        /// Called when the window has closed: saves the maker threads edited in their grid and
        /// enables the menu command again.
        /// </summary>
        public void CloseWindow()
        {
            SerializeClass.Serialize(CodeSerialAndDeserial.MakerThreadDatas, mainVM.AllMakerThreadDataList);
            mainVM.ViewModelSendDataBase = null;
            mainVM.IsShowDataBaseWindow = true;
        }

        #region Threads

        private ThreadData _SelectedThread;
        public ThreadData SelectedThread
        {
            get { return _SelectedThread; }
            set
            {
                if (_SelectedThread == value)
                    return;
                _SelectedThread = value;
                RaisePropertyChanged();
            }
        }

        public ViewModelCommand AddThreadCommand
        {
            get { return new ViewModelCommand(AddThread); }
        }

        public ViewModelCommand EditThreadCommand
        {
            get { return new ViewModelCommand(EditThread); }
        }

        public ViewModelCommand DeleteThreadCommand
        {
            get { return new ViewModelCommand(() => Delete(mainVM.MainThreadDataList, SelectedThread, CodeSerialAndDeserial.AllMachineDatas)); }
        }

        /// <summary>
        /// A new user thread takes the next register number and the user-thread label, as the
        /// built-in ones have; it joins the list only if the dialog's OK filled it (a thread number
        /// is required there).
        /// </summary>
        private void AddThread()
        {
            var thread = new ThreadData
            {
                RegisterCode = (ushort)(mainVM.MainThreadDataList.Select(x => (int)x.RegisterCode).DefaultIfEmpty(0).Max() + 1),
                MakerCode = 65535,
                DetailName = Settings.Default.SettingThreadDataLabel_Original,
                bPossession = true
            };
            ShowThreadDialog(thread);
            if (thread.ThreadNumber != 0)
            {
                mainVM.MainThreadDataList.Add(thread);
                SerializeClass.Serialize(CodeSerialAndDeserial.AllMachineDatas, mainVM.MainThreadDataList);
            }
        }

        private void EditThread()
        {
            if (SelectedThread == null)
                return;
            MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Caution, Resources.SendDataBaseVM_DialogMessage_Caution_ThreadEdit, SoundPlay.Asterisk);
            // The dialog writes OK into the entry itself; Cancel leaves it untouched.
            ShowThreadDialog(SelectedThread);
            SerializeClass.Serialize(CodeSerialAndDeserial.AllMachineDatas, mainVM.MainThreadDataList);
        }

        private void ShowThreadDialog(ThreadData thread)
        {
            var makerList = mainVM.AllMakerThreadDataList;
            var dialog = new SendDB_ThreadColorEditDialogVM(thread, true, ref makerList, mainVM);
            Messenger.Raise(new TransitionMessage(dialog, ThreadColorEditDialogKey));
        }

        #endregion

        #region Frames

        private FrameData _SelectedFrame;
        /// <summary>
        /// Selecting a frame puts a copy of it in the editor; no selection starts a new one.
        /// </summary>
        public FrameData SelectedFrame
        {
            get { return _SelectedFrame; }
            set
            {
                if (_SelectedFrame == value)
                    return;
                _SelectedFrame = value;
                RaisePropertyChanged();
                editFrameOrigin = value;
                EditFrame = value == null ? new FrameData { bPossession = true } : (FrameData)value.Clone();
            }
        }

        private FrameData _EditFrame;
        public FrameData EditFrame
        {
            get { return _EditFrame; }
            private set
            {
                _EditFrame = value;
                RaisePropertyChanged();
            }
        }

        public ViewModelCommand NewFrameCommand
        {
            get { return new ViewModelCommand(() => { SelectedFrame = null; EditFrame = new FrameData { bPossession = true }; }); }
        }

        public ViewModelCommand EntryFrameCommand
        {
            get { return new ViewModelCommand(EntryFrame); }
        }

        public ViewModelCommand DeleteFrameCommand
        {
            get { return new ViewModelCommand(DeleteFrame); }
        }

        /// <summary>
        /// Writes the editor into the list: a new frame is added, an edited one replaces its
        /// entry. Built-in frames (with a management code) are not changed, and a frame code is
        /// used once.
        /// </summary>
        private void EntryFrame()
        {
            var list = mainVM.MainFrameDataList;
            if (string.IsNullOrEmpty(EditFrame.FrameCode))
            {
                ShowMessage(Resources.MessageBox_Msg_InvalidData);
                return;
            }
            if (editFrameOrigin != null && editFrameOrigin.IsBuiltin)
            {
                ShowMessage(Resources.MessageBox_Msg_EditDB_BuiidinFrameEdit);
                return;
            }
            if (list.Any(x => x != editFrameOrigin && x.FrameCode == EditFrame.FrameCode))
            {
                ShowMessage(Resources.MessageBox_Msg_EditDB_CodeDuplication);
                return;
            }

            var frame = EditFrame;
            if (editFrameOrigin == null)
                list.Add(frame);
            else
                list[list.IndexOf(editFrameOrigin)] = frame;
            SerializeClass.Serialize(CodeSerialAndDeserial.AllFramDatas, list);
            SelectedFrame = frame;
        }

        private void DeleteFrame()
        {
            if (SelectedFrame != null && SelectedFrame.IsBuiltin)
            {
                ShowMessage(Resources.MessageBox_Msg_EditDB_BuiidinFrameDelete);
                return;
            }
            Delete(mainVM.MainFrameDataList, SelectedFrame, CodeSerialAndDeserial.AllFramDatas);
        }

        #endregion

        #region Fabrics

        private Fabric _SelectedFabric;
        /// <summary>
        /// Selecting a fabric puts a copy of it in the editor; no selection starts a new one.
        /// </summary>
        public Fabric SelectedFabric
        {
            get { return _SelectedFabric; }
            set
            {
                if (_SelectedFabric == value)
                    return;
                _SelectedFabric = value;
                RaisePropertyChanged();
                editFabricOrigin = value;
                EditFabric = value == null ? NewFabric() : (Fabric)value.Clone();
            }
        }

        private Fabric _EditFabric;
        public Fabric EditFabric
        {
            get { return _EditFabric; }
            private set
            {
                _EditFabric = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(EditFabricMaterial));
            }
        }

        /// <summary>
        /// The material of the edited fabric as the combo box lists it; the enum values are the
        /// material codes.
        /// </summary>
        public FabricMaterialListSource EditFabricMaterial
        {
            get { return (FabricMaterialListSource)EditFabric.MaterialNumber; }
            set
            {
                EditFabric.MaterialNumber = (ushort)value;
                RaisePropertyChanged();
            }
        }

        public ViewModelCommand NewFabricCommand
        {
            get { return new ViewModelCommand(() => { SelectedFabric = null; EditFabric = NewFabric(); }); }
        }

        public ViewModelCommand EntryFabricCommand
        {
            get { return new ViewModelCommand(EntryFabric); }
        }

        public ViewModelCommand DeleteFabricCommand
        {
            get { return new ViewModelCommand(() => Delete(mainVM.MainFabricDataList, SelectedFabric, CodeSerialAndDeserial.AllFabricDatas)); }
        }

        /// <summary>
        /// A new fabric takes the next register number (IndexData, which the work instructions
        /// refer to).
        /// </summary>
        private Fabric NewFabric()
        {
            return new Fabric
            {
                IndexData = (ushort)(mainVM.MainFabricDataList.Select(x => (int)x.IndexData).DefaultIfEmpty(0).Max() + 1),
                MaterialNumber = (ushort)FabricMaterialListSource.GENERIC,
                bPossession = true
            };
        }

        /// <summary>
        /// Writes the editor into the list. The factory code must be given and, as in the thread
        /// and sub-material dialogs, be unique across fabrics, threads, maker threads and
        /// sub-materials.
        /// </summary>
        private void EntryFabric()
        {
            var list = mainVM.MainFabricDataList;
            string code = EditFabric.FactoryCode;
            if (string.IsNullOrEmpty(code))
            {
                ShowMessage(Resources.MessageBox_Msg_InvalidData);
                return;
            }
            if (list.Any(x => x != editFabricOrigin && x.FactoryCode == code)
                || mainVM.MainThreadDataList.Any(x => x.FactoryCode == code)
                || mainVM.AllMakerThreadDataList.Any(x => x.FactoryCode == code)
                || mainVM.MainSubMaterialDataList.Any(x => x.FactoryCode == code))
            {
                ShowMessage(Resources.MessageBox_Msg_EditDB_CodeDuplication);
                return;
            }

            var fabric = EditFabric;
            if (editFabricOrigin == null)
                list.Add(fabric);
            else
                list[list.IndexOf(editFabricOrigin)] = fabric;
            SerializeClass.Serialize(CodeSerialAndDeserial.AllFabricDatas, list);
            SelectedFabric = fabric;
        }

        #endregion

        #region Sub-materials

        private SubMaterial _SelectedSubMaterial;
        public SubMaterial SelectedSubMaterial
        {
            get { return _SelectedSubMaterial; }
            set
            {
                if (_SelectedSubMaterial == value)
                    return;
                _SelectedSubMaterial = value;
                RaisePropertyChanged();
            }
        }

        public ViewModelCommand AddSubMaterialCommand
        {
            get { return new ViewModelCommand(AddSubMaterial); }
        }

        public ViewModelCommand EditSubMaterialCommand
        {
            get { return new ViewModelCommand(EditSubMaterial); }
        }

        public ViewModelCommand DeleteSubMaterialCommand
        {
            get { return new ViewModelCommand(() => Delete(mainVM.MainSubMaterialDataList, SelectedSubMaterial, CodeSerialAndDeserial.AllSubMaterialDatas)); }
        }

        /// <summary>
        /// A new sub-material takes the next register number; it joins the list only if the
        /// dialog's OK filled it (a factory code is required there).
        /// </summary>
        private void AddSubMaterial()
        {
            var subMaterial = new SubMaterial
            {
                IndexData = (ushort)(mainVM.MainSubMaterialDataList.Select(x => (int)x.IndexData).DefaultIfEmpty(0).Max() + 1),
                bPossession = true
            };
            Messenger.Raise(new TransitionMessage(new SendDB_SubMaterialDialogVM(subMaterial, mainVM), SubMaterialDialogKey));
            if (subMaterial.FactoryCode != string.Empty)
            {
                mainVM.MainSubMaterialDataList.Add(subMaterial);
                SerializeClass.Serialize(CodeSerialAndDeserial.AllSubMaterialDatas, mainVM.MainSubMaterialDataList);
            }
        }

        private void EditSubMaterial()
        {
            if (SelectedSubMaterial == null)
                return;
            Messenger.Raise(new TransitionMessage(new SendDB_SubMaterialDialogVM(SelectedSubMaterial, mainVM), SubMaterialDialogKey));
            SerializeClass.Serialize(CodeSerialAndDeserial.AllSubMaterialDatas, mainVM.MainSubMaterialDataList);
        }

        #endregion

        #region Send

        public ViewModelCommand SendCommand
        {
            get { return new ViewModelCommand(Send); }
        }

        /// <summary>
        /// Sends copies of the four lists to every connected machine that is in the machine list,
        /// each on its own worker thread, and shows the sending dialog, whose rows follow each
        /// machine's FunctionSendDataBaseStatus. A send that fails marks its machine's row.
        /// </summary>
        private void Send()
        {
            var threads = mainVM.MainThreadDataList.Select(x => (ThreadData)x.Clone()).ToList();
            var frames = mainVM.MainFrameDataList.Select(x => (FrameData)x.Clone()).ToList();
            var fabrics = mainVM.MainFabricDataList.Select(x => (Fabric)x.Clone()).ToList();
            var subMaterials = mainVM.MainSubMaterialDataList.Select(x => (SubMaterial)x.Clone()).ToList();

            // The dialog sets every machine's status to "waiting" before the sends begin.
            var dialog = new SendDB_SendingDialogVM(mainVM);
            // Each send only queues the lists on the machine's own thread, so it returns at once.
            foreach (var client in mainVM.ThreadClientMachineList.ToList())
            {
                if (mainVM.MainEmbMachineList.Any(x => x.ID == client.ID))
                    client.SendDataBase(threads, frames, fabrics, subMaterials);
            }
            Messenger.Raise(new TransitionMessage(dialog, SendingDialogKey));
        }

        #endregion

        /// <summary>
        /// Removes the selected entry after a Yes, and saves the list.
        /// </summary>
        private void Delete<T>(DispatcherCollection<T> list, T item, int listId) where T : class
        {
            if (item == null)
                return;
            var settings = new MetroDialogSettings
            {
                AffirmativeButtonText = Resources.MessageBox_Button_Yes,
                NegativeButtonText = Resources.MessageBox_Button_No,
                ColorScheme = MetroDialogColorScheme.Theme
            };
            var result = MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Caution, Resources.MessageBox_Msg_DeleteChoiceItem, settings, SoundPlay.Asterisk);
            if (result == MessageDialogResult.Affirmative)
            {
                list.Remove(item);
                SerializeClass.Serialize(listId, list);
            }
        }

        private void ShowMessage(string message)
        {
            MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Warning, message, SoundPlay.Hand);
        }
    }
}
