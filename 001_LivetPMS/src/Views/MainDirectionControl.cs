using System.Collections.Generic;
using System.Windows.Controls;
using LivetPMS.Models;
using LivetPMS.ViewModels;

namespace LivetPMS.Views
{
    /// <summary>
    /// The scheduling board. Filled by the issue «The scheduling board».
    /// </summary>
    public class MainDirectionControl : UserControl
    {
        public IEnumerable<BindingDirection> DirectionItems { get; }

        public void UpdateUserControlGridView(bool b)
        {
        }

        public void CreateSequencePlan(WorkInstruction wi)
        {
        }

        public void CreateSequencePlanBackupClear()
        {
        }

        public void JobTimeOut(ref WorkInstruction wi, ref BindingDirection direction)
        {
        }
    }
}
