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

    /// <summary>Sub-material dialog. Filled by the issue «The database screen».</summary>
    public class frmSendDB_SubMaterialDialog : Window
    {
        public ComboBox cmbBoxSubMaterial;
    }

    /// <summary>Thread colour dialog. Filled by the issue «The database screen».</summary>
    public class frmSendDB_ThreadColorEditDialog : Window
    {
        public ComboBox cbThreadList;
        public TabControl tabControl;
        public TextBox tbBarcode;
        public Button btnOriginalOk;
        public Button btnMakerOk;
    }

    /// <summary>Database window. Filled by the issue «The database screen».</summary>
    public class frmSendDataBase : MetroWindow
    {
    }
}
