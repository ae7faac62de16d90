using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Xceed.Wpf.AvalonDock;

// The views, as bare declarations with the elements the view models touch. Their XAML is written
// by the issues named on each.
namespace LivetPMS.Views
{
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

    /// <summary>Work-instruction dialog. Filled by the issue «Work instructions and designs».</summary>
    public class frmWorkInstructionEdit : Window
    {
    }

    /// <summary>Design editor window. Filled by the issue «Work instructions and designs».</summary>
    public class frmDesignEdit : MetroWindow
    {
    }

    /// <summary>Database window. Filled by the issue «The database screen».</summary>
    public class frmSendDataBase : MetroWindow
    {
    }
}
