/*
 * Builds the About window and writes the version of the executing assembly, read by reflection,
 * into its version text.
 */
using System.Reflection;
using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// About window over AccentStyleVM.
    /// </summary>
    public partial class frmAbout : MetroWindow
    {
        public frmAbout()
        {
            InitializeComponent();
            txtVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
