using System.Windows;
using System.Windows.Controls;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The settings over SettingVM: inside frmSetting, and as the flyout of the main window.
    /// </summary>
    public partial class ucSetting : UserControl
    {
        public ucSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In the main window's flyout, links its SettingVM() with MainVM, both ways, and fills the
        /// adapter list, and shows the Update button; in frmSetting the window does its own linking.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var settingVM = DataContext as SettingVM;
            var mainVM = Window.GetWindow(this)?.DataContext as MainVM;
            if (settingVM == null || mainVM == null)
            {
                return;
            }
            mainVM.LoadedCommand.Execute(this);
            settingVM.LoadedCommand.Execute(mainVM);
            settingVM.Initialize();
            ConfirmModeUpdateButton.Visibility = Visibility.Visible;
            // LoadedCommand sets IsEditDataBase and IsEditReport without telling the bindings.
            DataContext = null;
            DataContext = settingVM;
        }
    }
}
