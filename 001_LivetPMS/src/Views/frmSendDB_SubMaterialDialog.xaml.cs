using System.Windows;
using System.Windows.Controls;
using LivetPMS.ValueConverter;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The sub-material dialog over SendDB_SubMaterialDialogVM.
    /// </summary>
    public partial class frmSendDB_SubMaterialDialog : Window
    {
        public frmSendDB_SubMaterialDialog()
        {
            InitializeComponent();
        }

        private SendDB_SubMaterialDialogVM ViewModel
        {
            get { return DataContext as SendDB_SubMaterialDialogVM; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.LoadedCommand.Execute(this);
        }

        /// <summary>
        /// The chosen type goes into the edited copy as its code (the enum value).
        /// </summary>
        private void cmbBoxSubMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ViewModel != null && cmbBoxSubMaterial.SelectedItem is SubMaterialListSource type)
            {
                ViewModel.SubMaterialData.TypeNumber = (ushort)type;
            }
        }
    }
}
