/*
 * Hosts the database view model and opens its three dialogs. Each TransitionMessage the view model
 * sends through its Messenger is matched on its key to a new dialog window. ViewMessenger binds
 * that window to the message's view model and shows it modally over this one. The view model gets
 * the window when it loads and is told once the window has closed.
 */
using System;
using System.Windows;
using Livet.Messaging;
using LivetPMS.ViewModels;
using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// The database window over SendDataBaseVM. It opens the view model's dialogs, modally, on
    /// their message keys.
    /// </summary>
    public partial class frmSendDataBase : MetroWindow
    {
        public frmSendDataBase()
        {
            InitializeComponent();
            // The handler is attached on every DataContext change, so a view model set after
            // construction still reaches the dialogs.
            DataContextChanged += (sender, e) =>
            {
                if (e.NewValue is Livet.ViewModel viewModel)
                {
                    viewModel.Messenger.Attach(ShowDialogView);
                }
            };
        }

        private SendDataBaseVM ViewModel
        {
            get { return DataContext as SendDataBaseVM; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.LoadedCommand.Execute(this);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Closed is raised after the window has gone, so the view model can no longer cancel
            // this close.
            ViewModel?.CloseWindow();
        }

        /// <summary>
        /// Shows the dialog a TransitionMessage asks for; it returns when the dialog is closed.
        /// </summary>
        private void ShowDialogView(InteractionMessage message)
        {
            var transition = message as TransitionMessage;
            if (transition == null)
            {
                return;
            }
            Window dialog;
            switch (transition.MessageKey)
            {
                case SendDataBaseVM.ThreadColorEditDialogKey:
                    dialog = new frmSendDB_ThreadColorEditDialog();
                    break;
                case SendDataBaseVM.SubMaterialDialogKey:
                    dialog = new frmSendDB_SubMaterialDialog();
                    break;
                case SendDataBaseVM.SendingDialogKey:
                    dialog = new frmSendDB_SendingDialog();
                    break;
                // Keys other than the three dialog keys open nothing.
                default:
                    return;
            }
            ViewMessenger.Show(dialog, transition.TransitionViewModel, this, true);
        }
    }
}
