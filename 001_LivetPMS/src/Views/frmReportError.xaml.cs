using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// The errors of one report, over ReportErrorVM; shown as a dialog, closed by its button.
    /// </summary>
    public partial class frmReportError : MetroWindow
    {
        public frmReportError()
        {
            InitializeComponent();
        }
    }
}
