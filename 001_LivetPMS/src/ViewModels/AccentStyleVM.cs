/*
 * View model that lists the built-in library packages and loads each package's text from a License
 * folder next to the application. Close stores the current MahApps accent and theme names in the
 * settings, then asks the view to close.
 */
using LivetPMS.Models;
using Livet;
using Livet.Messaging.Windows;
using MahApps.Metro;
using System.Collections.ObjectModel;
using System.Windows;
using LivetPMS.Properties;
using System;
using System.IO;

namespace LivetPMS.ViewModels
{
    public class AccentStyleVM : Livet.ViewModel
    {
        private ObservableCollection<LibraryPackage> _LibraryPackageList;
        public ObservableCollection<LibraryPackage> LibraryPackageList
        {
            get { return _LibraryPackageList; }
            set
            {
                if (_LibraryPackageList == value)
                    return;
                _LibraryPackageList = value;
                this.RaisePropertyChanged("LibraryPackageList");
            }
        }



        public AccentStyleVM()
        {
            // The list must be assigned before ReadLibraryPackageDetail runs, because that method
            // iterates it.
            LibraryPackageList = BuiltInLibraryPackage.Create();
            ReadLibraryPackageDetail();
        }


        private void ReadLibraryPackageDetail()
        {
            foreach (var _item in LibraryPackageList)
            {
                // The License folder under the application base directory is created if it is
                // missing.
                string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\License";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                // Each package is read from a file named after strPackageName with a .txt
                // extension; a package with no such file keeps its existing strDetail.
                path = path + "\\" + _item.strPackageName + ".txt";

                if (File.Exists(path))
                {
                    try
                    {
                        foreach (var _str in File.ReadAllLines(path))
                        {
                            // Lines are appended with CRLF to whatever strDetail already holds.
                            // File.ReadAllLines reads the whole file before the loop starts, so a
                            // read error adds nothing for that package.
                            _item.strDetail = _item.strDetail + _str + "\r\n";
                        }

                    }
                    catch (Exception _e)
                    {
                        Console.WriteLine(_e.Message);
                    }
                }



            }

        }







        public void Close()
        {
            // DetectAppStyle returns the application theme as Item1 and the accent as Item2.
            var currentStyle = ThemeManager.DetectAppStyle(Application.Current);

            Properties.Settings.Default.StyleAccent = currentStyle.Item2.Name;
            Properties.Settings.Default.StyleAppTheme = currentStyle.Item1.Name;

            // The close request is posted asynchronously to the UI dispatcher. The "WindowAction"
            // key must match the message key the view listens for.
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                { Messenger.Raise(new WindowActionMessage(WindowAction.Close, "WindowAction")); }
                ));
        }
    }
}
