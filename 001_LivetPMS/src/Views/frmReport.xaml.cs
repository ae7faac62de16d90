using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Livet.Messaging;
using LivetPMS.Models;
using LivetPMS.ViewModels;
using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// The report window over ReportVM. It builds the report list's columns from ReportColumn,
    /// starts the view model once loaded, hands on the list's selection and the changes of the
    /// dates, opens an error's details and leaves the closing to the view model.
    /// </summary>
    public partial class frmReport : MetroWindow
    {
        private bool closeAsked;

        public frmReport()
        {
            InitializeComponent();
            foreach (var column in ReportColumn.List())
            {
                var gridColumn = new DataGridTextColumn
                {
                    Header = column.Header,
                    Binding = new Binding(column.Path) { StringFormat = column.Format },
                    SortMemberPath = column.Path
                };
                if (column.Path == nameof(Report.ErrorCount))
                {
                    // A double click on the error count opens that report's errors.
                    gridColumn.CellStyle = new Style(typeof(DataGridCell));
                    gridColumn.CellStyle.Setters.Add(new EventSetter(MouseDoubleClickEvent, new MouseButtonEventHandler(ErrorCell_DoubleClick)));
                }
                dgReportList.Columns.Add(gridColumn);
            }
            DataContextChanged += (sender, e) => (e.NewValue as ReportVM)?.Messenger.Attach(OnMessage);
            Loaded += (sender, e) =>
            {
                ViewModel.LoadedCommand.Execute(this);
                ViewModel.Initialize();
            };
        }

        private ReportVM ViewModel => DataContext as ReportVM;

        /// <summary>
        /// Shows an error list (ReportErrorVM) in its own window over this one.
        /// </summary>
        private void OnMessage(InteractionMessage message)
        {
            if (message is TransitionMessage transition && transition.MessageKey == "ErrorCellDoubleClickCommand")
            {
                Dispatcher.Invoke(new Action(() => ViewMessenger.Show(new frmReportError(), transition.TransitionViewModel, this, true)));
            }
        }

        /// <summary>
        /// A window closed by the user waits for the view model, which gives the report command back
        /// to the main window and then closes it through the "WindowAction" message.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!closeAsked && ViewModel != null)
            {
                closeAsked = true;
                e.Cancel = true;
                ViewModel.CloseWindow();
            }
            base.OnClosing(e);
        }

        private void ErrorCell_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            var report = ((DataGridCell)sender).DataContext as Report;
            if (ViewModel.ErrorCellDoubleClickCommand.CanExecute(report))
            {
                ViewModel.ErrorCellDoubleClickCommand.Execute(report);
            }
        }

        /// <summary>
        /// The view model's selection follows the list's, and the shares show the current report.
        /// </summary>
        private void ReportList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }
            ViewModel.SelectedViewReportList = new ObservableCollection<Report>(dgReportList.SelectedItems.OfType<Report>());
            if (ViewModel.ViewReport != null)
            {
                ViewModel.chartUpdate(ViewModel.ViewReport);
            }
        }

        /// <summary>
        /// The picker raises this before its binding has passed the date on, so it is passed on
        /// here first.
        /// </summary>
        private void ReportDate_Changed(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
            {
                ((DatePicker)sender).GetBindingExpression(DatePicker.SelectedDateProperty)?.UpdateSource();
                ViewModel.ReportDateChangedCommand.Execute(null);
            }
        }

        private void TimeLineDate_Changed(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
            {
                ((DatePicker)sender).GetBindingExpression(DatePicker.SelectedDateProperty)?.UpdateSource();
                ViewModel.TimeLineDateChangedCommand.Execute(null);
            }
        }

        private void DateSelection_Changed(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded && e.AddedItems.Count != 0)
            {
                ViewModel.GraphReferencePriorityChangeCommand.Execute(null);
            }
        }

        private void FlyoutClose_Click(object sender, RoutedEventArgs e)
        {
            MahAppFlyout.IsOpen = false;
        }
    }
}
