using Livet;
using LivetPMS.Models;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// Design editor. Filled by the issue «Work instructions and designs».
    /// </summary>
    public class DesignEditVM : ViewModel
    {
        public DesignEditVM(string path, MainVM mainVM)
        {
        }
    }

    /// <summary>
    /// Work-instruction editor. Filled by the issue «Work instructions and designs».
    /// </summary>
    public class WorkInstructionEditVM : ViewModel
    {
        public WorkInstructionEditVM(WorkInstruction wi, MainVM mainVM)
        {
        }
    }

}
