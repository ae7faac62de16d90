using Livet;
using LivetPMS.Models;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// Database screen. Filled by the issue «The database screen».
    /// </summary>
    public class SendDataBaseVM : ViewModel
    {
        public SendDataBaseVM(MainVM mainVM)
        {
        }
    }

    /// <summary>
    /// The other half of ReportVM. Filled by the issue «Reports».
    /// </summary>
    public partial class ReportVM
    {
        public void excel_OutPutEx(string fileName)
        {
        }
    }
}
