using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Xceed.Wpf.AvalonDock;

// The views, as bare declarations with the elements the view models touch. Their XAML is written
// by the issues named on each.
namespace LivetPMS.Views
{
    /// <summary>Work-instruction dialog. Filled by the issue «Work instructions and designs».</summary>
    public class frmWorkInstructionEdit : Window
    {
    }

    /// <summary>Design editor window. Filled by the issue «Work instructions and designs».</summary>
    public class frmDesignEdit : MetroWindow
    {
    }
}
