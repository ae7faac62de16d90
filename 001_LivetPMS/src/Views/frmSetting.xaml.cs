using System.ComponentModel;
using System.Windows;
using LivetPMS.ViewModels;
using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// Settings window over SettingVM(MainVM, bool).
    /// </summary>
    public partial class frmSetting : MetroWindow
    {
        private bool closing;

        public frmSetting()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var viewModel = (SettingVM)DataContext;
            viewModel.LoadedCommand.Execute(this);
            viewModel.Initialize();
        }

        /// <summary>
        /// The first close runs CloseWindow, which saves the modes and then asks for the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!closing)
            {
                closing = true;
                e.Cancel = true;
                ((SettingVM)DataContext).CloseWindow();
            }
            base.OnClosing(e);
        }
    }
}
