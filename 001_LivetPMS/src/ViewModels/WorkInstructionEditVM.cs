using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Livet;
using Livet.Commands;
using Livet.Messaging.Windows;
using LivetPMS.Models;
using LivetPMS.Properties;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// The work-instruction dialog (frmWorkInstructionEdit), shown modally by MainVM for a new or
    /// a selected instruction. It edits a copy: OK writes the edits back to the instruction it was
    /// given and sets its planned times from the design; Cancel leaves that instruction as it was,
    /// so a new one stays incomplete and MainVM's checks drop it.
    /// </summary>
    public class WorkInstructionEditVM : ViewModel
    {
        /// <summary>
        /// The most sub-materials an instruction carries (WorkInstruction.wiArraySubMaterial).
        /// </summary>
        private const int MaxSubMaterials = 30;

        private readonly MainVM mainVM;

        private readonly WorkInstruction origin;

        /// <summary>
        /// The design read from the copy's DesignPath; null while there is none.
        /// </summary>
        private Stitch design;

        /// <summary>
        /// One sub-material of MainVM's list and whether the instruction uses it.
        /// </summary>
        public class SubMaterialChoice : NotificationObject
        {
            public SubMaterial SubMaterial { get; set; }

            private bool _IsSelected;
            public bool IsSelected
            {
                get { return _IsSelected; }
                set
                {
                    if (_IsSelected == value)
                        return;
                    _IsSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        public WorkInstructionEditVM(WorkInstruction wi, MainVM mainVM)
        {
            this.mainVM = mainVM;
            origin = wi;
            WorkInstruction = (WorkInstruction)wi.Clone();

            if (!string.IsNullOrEmpty(wi.DesignPath) && File.Exists(wi.DesignPath))
            {
                design = Hp1File.Read(File.ReadAllBytes(wi.DesignPath));
            }
            _SelectedFabric = mainVM.MainFabricDataList.FirstOrDefault(x => x.FactoryCode == wi.wiFabricCode);
            SubMaterials = mainVM.MainSubMaterialDataList
                .Select(x => new SubMaterialChoice { SubMaterial = x, IsSelected = x.IndexData != 0 && wi.wiArraySubMaterial.Contains(x.IndexData) })
                .ToList();

            WorkInstruction.PropertyChanged += WorkInstructionChanged;
            foreach (var choice in SubMaterials)
            {
                choice.PropertyChanged += (s, e) => Recheck();
            }
        }

        /// <summary>
        /// The copy the dialog edits.
        /// </summary>
        public WorkInstruction WorkInstruction { get; }

        public DispatcherCollection<FrameData> Frames => mainVM.MainFrameDataList;

        public DispatcherCollection<Fabric> Fabrics => mainVM.MainFabricDataList;

        public List<SubMaterialChoice> SubMaterials { get; }

        public int[] Hours { get; } = Enumerable.Range(0, 24).ToArray();

        private Fabric _SelectedFabric;
        /// <summary>
        /// The fabric gives the instruction its code (wiFabricCode) and the index the machine gets
        /// (wiFabricIndex).
        /// </summary>
        public Fabric SelectedFabric
        {
            get { return _SelectedFabric; }
            set
            {
                if (_SelectedFabric == value || value == null)
                    return;
                _SelectedFabric = value;
                WorkInstruction.wiFabricCode = value.FactoryCode;
                WorkInstruction.wiFabricIndex = value.IndexData;
                RaisePropertyChanged("SelectedFabric");
            }
        }

        /// <summary>
        /// The day of the delivery time; its hour is kept.
        /// </summary>
        public DateTime DeliveryDate
        {
            get { return WorkInstruction.DeliveryTime.Date; }
            set { WorkInstruction.DeliveryTime = value.Date.AddHours(WorkInstruction.DeliveryTime.Hour); }
        }

        /// <summary>
        /// The hour of the delivery time, which MainVM rounds to whole hours.
        /// </summary>
        public int DeliveryHour
        {
            get { return WorkInstruction.DeliveryTime.Hour; }
            set { WorkInstruction.DeliveryTime = WorkInstruction.DeliveryTime.Date.AddHours(value); }
        }

        /// <summary>
        /// Why OK is refused, or empty when it is not: a missing code, design or plan count, a
        /// code another instruction has, or too many sub-materials.
        /// </summary>
        public string CheckMessage
        {
            get
            {
                if (WorkInstruction.wiWorkInstructionCode.Length == 0 || WorkInstruction.wiEmbCode.Length == 0 || WorkInstruction.wiPlanCount == 0)
                {
                    return Resources.CreateWorkInstruction_ToolTipMessage_NoneData;
                }
                if (mainVM.MainWorkInstructionList.Any(x => x != origin && x.wiWorkInstructionCode == WorkInstruction.wiWorkInstructionCode))
                {
                    return Resources.CreateWorkInstruction_ToolTipMessage_Overlap;
                }
                if (SubMaterials.Count(x => x.IsSelected) > MaxSubMaterials)
                {
                    return Resources.UserControl_lblSubMaterialMaxCaution;
                }
                return string.Empty;
            }
        }

        private ViewModelCommand _ChooseDesignCommand;
        public ViewModelCommand ChooseDesignCommand
        {
            get
            {
                if (_ChooseDesignCommand == null)
                    _ChooseDesignCommand = new ViewModelCommand(ChooseDesign);
                return _ChooseDesignCommand;
            }
        }

        private ViewModelCommand _OkCommand;
        public ViewModelCommand OkCommand
        {
            get
            {
                if (_OkCommand == null)
                    _OkCommand = new ViewModelCommand(Ok, () => CheckMessage.Length == 0);
                return _OkCommand;
            }
        }

        private ViewModelCommand _CancelCommand;
        public ViewModelCommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                    _CancelCommand = new ViewModelCommand(Close);
                return _CancelCommand;
            }
        }

        /// <summary>
        /// Lets the user choose an .HP1 file and reads it as MainWorkInstructionVM's
        /// WashingWorkInstruction does. It gives the instruction its design code (the file name),
        /// its design path and thumbnail, and new planned times. A file that is no complete .HP1
        /// design is refused and the design stays as it was.
        /// </summary>
        public void ChooseDesign()
        {
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = Resources.Hp1FileFilter;
            if (ofd.ShowDialog() != true)
            {
                return;
            }

            Stitch sth = Hp1File.Read(File.ReadAllBytes(ofd.FileName));
            if (sth == null)
            {
                MahappsAPI.ShowModalMessageExternal(mainVM.ViewInstance, Resources.MessageBox_Title_Error, Resources.MessageBox_Msg_OpenHp1, SoundPlay.Hand);
                return;
            }
            design = sth;
            WorkInstruction.DesignPath = ofd.FileName;
            WorkInstruction.Thumb = sth.CreateThumbnail(48);
            WorkInstruction.wiEmbCode = Path.GetFileNameWithoutExtension(ofd.FileName);
            UpdatePlanTime(WorkInstruction);
        }

        /// <summary>
        /// Writes the edits back to the instruction, with the planned times and the parsed design
        /// it now has, and closes the dialog.
        /// </summary>
        public void Ok()
        {
            origin.wiWorkInstructionCode = WorkInstruction.wiWorkInstructionCode;
            origin.wiEmbCode = WorkInstruction.wiEmbCode;
            origin.DesignPath = WorkInstruction.DesignPath;
            origin.Thumb = WorkInstruction.Thumb;
            origin.wiPlanCount = WorkInstruction.wiPlanCount;
            origin.DeliveryTime = WorkInstruction.DeliveryTime;
            origin.wiFrameCode = WorkInstruction.wiFrameCode;
            origin.wiFabricCode = WorkInstruction.wiFabricCode;
            origin.wiFabricIndex = WorkInstruction.wiFabricIndex;
            origin.DesignSetupTimeMin = WorkInstruction.DesignSetupTimeMin;
            origin.DesignSetupTimeAllMin = WorkInstruction.DesignSetupTimeAllMin;
            origin.DesignReservedTimeMin = WorkInstruction.DesignReservedTimeMin;

            ushort[] subMaterials = new ushort[MaxSubMaterials];
            SubMaterials.Where(x => x.IsSelected).Select(x => x.SubMaterial.IndexData).ToArray().CopyTo(subMaterials, 0);
            origin.wiArraySubMaterial = subMaterials;

            if (design != null)
            {
                UpdatePlanTime(origin);
                // The cached design is the one the instruction now points at.
                origin.cSth = design;
            }
            Close();
        }

        public void Close()
        {
            Messenger.Raise(new WindowActionMessage(WindowAction.Close, "Close"));
        }

        private void UpdatePlanTime(WorkInstruction wi)
        {
            if (design != null)
            {
                Calculation.ExpectedTimeMinOut(design, ref wi, mainVM.MainFrameDataList);
            }
        }

        private void WorkInstructionChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "wiPlanCount" || e.PropertyName == "wiFrameCode")
            {
                UpdatePlanTime(WorkInstruction);
            }
            Recheck();
        }

        private void Recheck()
        {
            RaisePropertyChanged("CheckMessage");
            OkCommand.RaiseCanExecuteChanged();
        }
    }
}
