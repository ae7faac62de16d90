using System.Collections.ObjectModel;

namespace LivetPMS.Models
{
    /// <summary>
    /// A bundled library; strDetail receives the text of License\&lt;strPackageName&gt;.txt.
    /// </summary>
    public class LibraryPackage
    {
        public LibraryPackage(string packageName)
        {
            strPackageName = packageName;
        }

        public string strPackageName { get; }

        public string strDetail { get; set; } = "";
    }

    public static class BuiltInLibraryPackage
    {
        /// <summary>
        /// The libraries the program ships with, in a new list on every call.
        /// </summary>
        public static ObservableCollection<LibraryPackage> Create()
        {
            return new ObservableCollection<LibraryPackage>
            {
                new LibraryPackage("Livet"),
                new LibraryPackage("MahApps.Metro"),
                new LibraryPackage("AvalonDock"),
                new LibraryPackage("OxyPlot"),
            };
        }
    }
}
