using System.Windows;

namespace LivetPMS.Views
{
    /// <summary>
    /// The window shown through Splasher while the program loads.
    /// </summary>
    public partial class frmSplash : Window
    {
        public frmSplash()
        {
            InitializeComponent();
        }
    }
}
