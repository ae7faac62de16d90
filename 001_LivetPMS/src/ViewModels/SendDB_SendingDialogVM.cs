/*
 * Sets up the state shown by the database-sending dialog. The constructor takes the machine list
 * from the given MainVM, sets each machine's FunctionSendDataBaseStatus to the waiting text from
 * the resources, and sets the dialog title. MachineList hands out that same collection object.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;
using LivetPMS.Models;

namespace LivetPMS.ViewModels
{
    public class SendDB_SendingDialogVM : ViewModel
    {
        /// <summary>
        /// フォームタイトル
        /// </summary>
        private string _FormTitle;

        /// <summary>
        /// フォームタイトルプロパティ.
        /// </summary>
        public string FormTitle
        {
            get
            { return _FormTitle; }
            // The setter is private, so only this class can set the title; here the constructor
            // sets it once.
            private set
            {
                if (_FormTitle == value)
                {
                    return;
                }
                _FormTitle = value;
                RaisePropertyChanged("FormTitle");
            }
        }

        /// <summary>
        /// 刺繍機リスト
        /// </summary>
        private DispatcherCollection<EmbMachine> _MachineList;

        /// <summary>
        /// 刺繍機リストプロパティ.
        /// </summary>
        public DispatcherCollection<EmbMachine> MachineList
        {
            get
            { return _MachineList; }
            set
            {
                if (_MachineList == value)
                {
                    return;
                }
                _MachineList = value;
                RaisePropertyChanged("MachineList");
            }
        }

        /// <summary>
        /// 刺繍機
        /// </summary>
        private EmbMachine _Machine;

        /// <summary>
        /// 刺繍機プロパティ.
        /// </summary>
        public EmbMachine Machine
        {
            get
            { return _Machine; }
            set
            {
                if (_Machine == value)
                { return; }
                _Machine = value;
                RaisePropertyChanged("Machine");
            }
        }

        /// <summary>
        /// 引数付きコンストラクタ.
        /// </summary>
        /// <param name="mv">MainVM.</param>
        public SendDB_SendingDialogVM(MainVM mv)
        {
            // This assigns the field, not the property, so no MachineList notification is raised
            // during construction. The collection reference is shared with MainVM, not copied.
            _MachineList = mv.MainEmbMachineList;

            foreach (EmbMachine eM in _MachineList)
            {
                // Each time this view model is built, every machine is put back in the waiting
                // state, overwriting the status left by any earlier send.
                eM.FunctionSendDataBaseStatus = Properties.Resources.SendDB_SendingDialog_StatusWait;
            }

            FormTitle = Properties.Resources.SendDB_SendingDialog_Title;
        }

        public void Initialize()
        {
        }
    }
}
