using System;
using System.Windows;
using System.Windows.Threading;
using Livet;
using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.Splash;
using LivetPMS.ViewModels;
using LivetPMS.Views;

namespace LivetPMS
{
    /// <summary>
    /// The application: shows the splash while MainVM loads, then the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Every DispatcherCollection the view models build is tied to this dispatcher.
            DispatcherHelper.UIDispatcher = Dispatcher;
            // The saved language applies from the splash on, and to the texts MainVM builds.
            ResourceService.Current.ChangeCulture((LanguageEnum)Settings.Default.SettingLanguageCode == LanguageEnum.JAPANESE ? "ja-JP" : "en-US");

            Splasher.Splash = new frmSplash();
            Splasher.ShowSplash();
            // Lets the splash draw before the UI thread is busy loading.
            Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Background);

            // The main window exists, and is MainWindow, before MainVM is built: MainVM takes
            // MainWindow as its dialog window while it is constructed. With the application closing
            // on the main window only, closing the splash does not end it.
            frmMain window = new frmMain();
            MainWindow = window;
            window.DataContext = new MainVM();

            Splasher.CloseSplash();
            window.Show();
        }

        /// <summary>
        /// Opens the window that belongs to the view model, beside the main window.
        /// </summary>
        public void ShowView(ViewModel viewModel)
        {
            Window window;
            if (viewModel is ReportVM)
            {
                window = new frmReport();
            }
            else if (viewModel is SendDataBaseVM)
            {
                window = new frmSendDataBase();
            }
            else if (viewModel is DesignEditVM)
            {
                window = new frmDesignEdit();
            }
            else
            {
                return;
            }
            ViewMessenger.Show(window, viewModel, MainWindow, false);
        }
    }
}
