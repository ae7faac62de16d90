using System;
using MahApps.Metro.Controls;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The design editor window for DesignEditVM, opened by App.ShowView. ViewMessenger closes it
    /// on the view model's WindowActionMessage.
    /// </summary>
    public partial class frmDesignEdit : MetroWindow
    {
        public frmDesignEdit()
        {
            InitializeComponent();
            // The view model gets the window to show its messages over, and is disposed with the
            // window, as Livet's DataContextDisposeAction would do.
            Loaded += (s, e) => (DataContext as DesignEditVM)?.LoadedCommand.Execute(this);
            Closed += (s, e) => (DataContext as IDisposable)?.Dispose();
        }
    }
}
