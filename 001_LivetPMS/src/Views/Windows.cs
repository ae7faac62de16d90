using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Xceed.Wpf.AvalonDock;

// The views, as bare declarations with the elements the view models touch. Their XAML is written
// by the issues named on each.
namespace LivetPMS.Views
{
    /// <summary>Main window. Filled by the issue «LivetPMS starts».</summary>
    public class frmMain : MetroWindow
    {
        public ListBox lbLogOutput;
        public MenuItem menuItemIndex_LANG_ENG;
        public MenuItem menuItemIndex_LANG_JPN;
        public DockingManager _dockingManager;
    }

    /// <summary>Settings window. Filled by the issue «LivetPMS starts».</summary>
    public class frmSetting : MetroWindow
    {
    }

    /// <summary>Settings flyout of the main window. Filled by the issue «LivetPMS starts».</summary>
    public class ucSetting : UserControl
    {
    }

    /// <summary>Work-instruction list pane. Filled by the issue «LivetPMS starts».</summary>
    public class ucMainWorkInstructionListControl : UserControl
    {
        public FrameworkElement MainWorkInstructionListControlView;
    }

    /// <summary>Report window. Filled by the issue «Reports».</summary>
    public class frmReport : MetroWindow
    {
        public FrameworkElement ChartWorkInstructionRate;
        public Flyout MahAppFlyout;
    }

    /// <summary>Work-instruction dialog. Filled by the issue «Work instructions and designs».</summary>
    public class frmWorkInstructionEdit : Window
    {
    }

    /// <summary>Design editor window. Filled by the issue «Work instructions and designs».</summary>
    public class frmDesignEdit : MetroWindow
    {
    }
}
