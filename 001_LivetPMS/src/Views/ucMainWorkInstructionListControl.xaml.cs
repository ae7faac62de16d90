using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LivetPMS.Models;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The work-instruction list pane over MainWorkInstructionVM: a drag source of WorkInstruction
    /// data for the board, and the drop target that takes instructions back off it.
    /// </summary>
    public partial class ucMainWorkInstructionListControl : UserControl
    {
        private Point dragStart;
        private WorkInstruction dragItem;

        public ucMainWorkInstructionListControl()
        {
            InitializeComponent();
        }

        private MainWorkInstructionVM ViewModel
        {
            get { return (MainWorkInstructionVM)Resources["ViewModel"]; }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.LoadedCommand.Execute(this);
        }

        private void List_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragStart = e.GetPosition(null);
            var item = ItemsControl.ContainerFromElement(lvWorkInstruction, (DependencyObject)e.OriginalSource) as ListViewItem;
            dragItem = item?.DataContext as WorkInstruction;
        }

        /// <summary>
        /// Starts the drag once the mouse has moved far enough with the button down on an item.
        /// MainVM.IsDragging is set for the length of the drag; the item is selected by then, which
        /// is the one MainVM plans for.
        /// </summary>
        private void List_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (dragItem == null || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            Vector moved = e.GetPosition(null) - dragStart;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            WorkInstruction wi = dragItem;
            dragItem = null;
            var mainVM = (MainVM)DataContext;
            mainVM.IsDragging = true;
            try
            {
                DragDrop.DoDragDrop(lvWorkInstruction, new DataObject(typeof(WorkInstruction), wi), DragDropEffects.Copy | DragDropEffects.Move);
            }
            finally
            {
                mainVM.IsDragging = false;
            }
        }

        private void List_DragOver(object sender, DragEventArgs e)
        {
            ViewModel.Description.OnDragOver(e);
            e.Handled = true;
        }

        private void List_Drop(object sender, DragEventArgs e)
        {
            ViewModel.Description.OnDrop(e);
            e.Handled = true;
        }
    }
}
