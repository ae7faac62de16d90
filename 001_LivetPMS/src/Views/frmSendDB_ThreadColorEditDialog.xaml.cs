using System;
using System.Windows;
using System.Windows.Controls;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The thread dialog over SendDB_ThreadColorEditDialogVM: tab 0 edits the thread by hand or
    /// barcode, tab 1 takes it from the maker catalogue.
    /// </summary>
    public partial class frmSendDB_ThreadColorEditDialog : Window
    {
        public frmSendDB_ThreadColorEditDialog()
        {
            InitializeComponent();
        }

        private SendDB_ThreadColorEditDialogVM ViewModel
        {
            get { return DataContext as SendDB_ThreadColorEditDialogVM; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.LoadedCommand.Execute(this);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ViewModel?.CloseCommand.Execute(null);
        }

        /// <summary>
        /// A catalogue name was chosen: list its threads.
        /// </summary>
        private void cbThreadList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel?.cbUpdate();
        }
    }
}
