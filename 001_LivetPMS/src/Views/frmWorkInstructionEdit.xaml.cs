using System.Windows;

namespace LivetPMS.Views
{
    /// <summary>
    /// The work-instruction dialog for WorkInstructionEditVM, shown modally through ViewMessenger,
    /// which closes it on the view model's WindowActionMessage.
    /// </summary>
    public partial class frmWorkInstructionEdit : Window
    {
        public frmWorkInstructionEdit()
        {
            InitializeComponent();
        }
    }
}
