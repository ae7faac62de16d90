using System.Windows;

namespace LivetPMS.Views
{
    /// <summary>
    /// The sending dialog over SendDB_SendingDialogVM: each machine's send status.
    /// </summary>
    public partial class frmSendDB_SendingDialog : Window
    {
        public frmSendDB_SendingDialog()
        {
            InitializeComponent();
        }
    }
}
