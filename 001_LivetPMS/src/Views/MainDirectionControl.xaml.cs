using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The scheduling board: one row per machine with the work instructions given to it. Placed
    /// where its inherited DataContext is the MainVM, it registers itself as MainVM.ucDirection.
    /// The rules sit in DirectionBoard.
    /// </summary>
    public partial class MainDirectionControl : UserControl
    {
        private readonly DirectionBoard board = new DirectionBoard();
        private MainVM mainVM;
        private Point dragStart;
        private WorkInstruction dragItem;

        public MainDirectionControl()
        {
            InitializeComponent();
            lbDirection.ItemsSource = board.Rows;
        }

        /// <summary>
        /// The rows of the board.
        /// </summary>
        public IEnumerable<BindingDirection> DirectionItems
        {
            get { return board.Rows; }
        }

        /// <summary>
        /// Rebuilds the rows from the machines and the work-instruction list, ordered by
        /// MainVM.AdvancesPriority. Every caller passes false; the flag changes nothing.
        /// </summary>
        public void UpdateUserControlGridView(bool b)
        {
            if (mainVM == null)
                return;
            board.Rebuild(mainVM.MainEmbMachineList, mainVM.MainWorkInstructionList, mainVM.AdvancesPriority);
        }

        /// <summary>
        /// Shows each row's finish time with wi counted in; null shows it without.
        /// </summary>
        public void CreateSequencePlan(WorkInstruction wi)
        {
            if (mainVM == null)
                return;
            board.CreateSequencePlan(wi, mainVM.MainEmbMachineList, mainVM.MainFrameDataList);
        }

        public void CreateSequencePlanBackupClear()
        {
            board.CreateSequencePlanBackupClear();
        }

        /// <summary>
        /// Recalculates the row's plan after wi was edited.
        /// </summary>
        public void JobTimeOut(ref WorkInstruction wi, ref BindingDirection direction)
        {
            board.JobTimeOut(wi, direction, DirectionBoard.MachineOf(direction, mainVM.MainEmbMachineList), mainVM.MainFrameDataList);
        }

        private void Control_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Attach();
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            Attach();
        }

        /// <summary>
        /// Registers the board with the MainVM it inherits, follows its machines and the end of its
        /// drags, and builds the rows.
        /// </summary>
        private void Attach()
        {
            MainVM vm = DataContext as MainVM;
            if (vm == null || vm == mainVM)
                return;
            mainVM = vm;
            vm.ucDirection = this;
            vm.PropertyChanged += MainVM_PropertyChanged;
            vm.MainEmbMachineList.CollectionChanged += Machines_CollectionChanged;
            foreach (EmbMachine mac in vm.MainEmbMachineList)
            {
                mac.PropertyChanged += Machine_PropertyChanged;
            }
            UpdateUserControlGridView(false);
        }

        /// <summary>
        /// A drag from the list is over: the plan goes back to showing no dragged instruction.
        /// </summary>
        private void MainVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsDragging" && !mainVM.IsDragging)
                EndPlan();
        }

        private void Machines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (EmbMachine mac in e.OldItems)
                    mac.PropertyChanged -= Machine_PropertyChanged;
            if (e.NewItems != null)
                foreach (EmbMachine mac in e.NewItems)
                    mac.PropertyChanged += Machine_PropertyChanged;
            Dispatcher.BeginInvoke(new Action(() => UpdateUserControlGridView(false)));
        }

        /// <summary>
        /// A machine's name or status arrives from the network thread; the rows follow on the UI
        /// thread.
        /// </summary>
        private void Machine_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "pmsMachineName" || e.PropertyName == "pmsStatus")
                Dispatcher.BeginInvoke(new Action(() => UpdateUserControlGridView(false)));
        }

        private void EndPlan()
        {
            board.CreateSequencePlanBackupClear();
            CreateSequencePlan(null);
        }

        /// <summary>
        /// Refuses instructions at a machine or in error, and otherwise shows the plan with the
        /// dragged instruction counted in.
        /// </summary>
        private void Row_DragOver(object sender, DragEventArgs e)
        {
            WorkInstruction wi = e.Data.GetData(typeof(WorkInstruction)) as WorkInstruction;
            if (DirectionBoard.CanDrop(wi))
                CreateSequencePlan(wi);
            else
                e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// The machine of the selected row is the one the machine pane shows. The rows are rebuilt
        /// on every status update, which clears the selection; the pane keeps its machine then.
        /// </summary>
        private void Row_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (mainVM != null && lbDirection.SelectedItem is BindingDirection row)
                mainVM.MainEmbMachine = DirectionBoard.MachineOf(row, mainVM.MainEmbMachineList);
        }

        /// <summary>
        /// The dropped instruction joins the row; then the rows are rebuilt, the list saved and
        /// sorted again, as the list does for a drop on it.
        /// </summary>
        private void Row_Drop(object sender, DragEventArgs e)
        {
            BindingDirection row = ((FrameworkElement)sender).DataContext as BindingDirection;
            WorkInstruction wi = e.Data.GetData(typeof(WorkInstruction)) as WorkInstruction;
            e.Handled = true;
            if (mainVM == null || row == null)
                return;
            if (board.Drop(row, wi, DirectionBoard.MachineOf(row, mainVM.MainEmbMachineList), mainVM.MainFrameDataList))
            {
                UpdateUserControlGridView(false);
                SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, mainVM.MainWorkInstructionList);
                if (mainVM.ucWorkInstructionList != null)
                    mainVM.ucWorkInstructionList.SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
            }
            EndPlan();
        }

        private void Member_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragStart = e.GetPosition(this);
            FrameworkElement pressed = e.OriginalSource as FrameworkElement;
            dragItem = pressed == null ? null : pressed.DataContext as WorkInstruction;
        }

        /// <summary>
        /// Drags a row's instruction in the list's format, so it can go to another row or back to
        /// the list, which unassigns it.
        /// </summary>
        private void Member_MouseMove(object sender, MouseEventArgs e)
        {
            Vector moved = e.GetPosition(this) - dragStart;
            if (e.LeftButton != MouseButtonState.Pressed || dragItem == null
                || (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance))
                return;
            WorkInstruction wi = dragItem;
            dragItem = null;
            DragDrop.DoDragDrop((DependencyObject)sender, new DataObject(typeof(WorkInstruction), wi), DragDropEffects.Copy | DragDropEffects.Move);
            EndPlan();
        }
    }
}
