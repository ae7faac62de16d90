using System;
using System.Windows;
using Livet;

namespace LivetPMS
{
    /// <summary>
    /// The application. Filled by the issue «LivetPMS starts».
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Entry point of the WinExe until App.xaml supplies one (issue «LivetPMS starts»).
        /// </summary>
        [STAThread]
        public static void Main()
        {
            new App().Run();
        }

        /// <summary>
        /// Opens the window that belongs to the view model. Filled by the issue «LivetPMS starts».
        /// </summary>
        public void ShowView(ViewModel viewModel)
        {
        }
    }
}
