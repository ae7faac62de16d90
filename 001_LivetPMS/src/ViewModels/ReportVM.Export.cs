using LivetPMS.Models;
using LivetPMS.Properties;

namespace LivetPMS.ViewModels
{
    public partial class ReportVM
    {
        /// <summary>
        /// Writes the reports the list shows, with its columns, to the file chosen in the export
        /// dialog, in the format its extension names (.xlsx, .xls, .htm or .csv). Any other
        /// extension writes nothing and says the format is not supported.
        /// </summary>
        public void excel_OutPutEx(string fileName)
        {
            if (!ReportExport.Write(fileName, ViewReportList, ReportColumn.List()))
            {
                MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Error, Resources.MessageBox_Msg_EditDesign_Format, SoundPlay.Hand);
            }
        }
    }
}
