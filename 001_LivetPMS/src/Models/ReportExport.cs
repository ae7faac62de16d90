using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace LivetPMS.Models
{
    /// <summary>
    /// One column of the report list: its header, the Report property it shows and the format of
    /// that value. The report window builds its list from these columns and the export writes the
    /// same ones, so a file holds what the list shows.
    /// </summary>
    public class ReportColumn
    {
        public ReportColumn(string header, string path, string format = null)
        {
            Header = header;
            Path = path;
            Format = format;
        }

        public string Header { get; }

        /// <summary>The name of the Report property shown.</summary>
        public string Path { get; }

        /// <summary>The format of the value (e.g. "yyyy/MM/dd"), or null for its plain text.</summary>
        public string Format { get; }

        /// <summary>
        /// The columns of the report list, in their order, with the headers of the current language.
        /// </summary>
        public static IList<ReportColumn> List()
        {
            return new List<ReportColumn>
            {
                new ReportColumn(Properties.Resources.Report_Header_Date, nameof(Report.Date), "yyyy/MM/dd"),
                new ReportColumn(Properties.Resources.Report_Header_MacineName, nameof(Report.MachineName)),
                new ReportColumn(Properties.Resources.Report_GroupBox_ReferenceUnit_Operator, nameof(Report.UserAccountName)),
                new ReportColumn(Properties.Resources.Report_Header_WorkInstruction, nameof(Report.WorkInstructionCode)),
                new ReportColumn(Properties.Resources.Report_Header_StartingTime, nameof(Report.Time_StartingJob), "yyyy/MM/dd HH:mm:ss"),
                new ReportColumn(Properties.Resources.Report_Header_FinishTime, nameof(Report.Time_FinishJob), "yyyy/MM/dd HH:mm:ss"),
                new ReportColumn(Properties.Resources.Report_Header_TotalTime, nameof(Report.TotalTime)),
                new ReportColumn(Properties.Resources.Report_Header_SewingTime, nameof(Report.SewingTime)),
                new ReportColumn(Properties.Resources.Report_Header_SewingProportion, nameof(Report.SewingProportion)),
                new ReportColumn(Properties.Resources.Report_Header_ArrangementsTime, nameof(Report.ArrangementsTime)),
                new ReportColumn(Properties.Resources.Report_Header_ArrangementsProportion, nameof(Report.ArrangementsProportion)),
                new ReportColumn(Properties.Resources.Report_Header_ThreadBreakTime, nameof(Report.ThreadBreakTime)),
                new ReportColumn(Properties.Resources.Report_Header_ThreadBreakProourtion, nameof(Report.ThreadBreakProportion)),
                new ReportColumn(Properties.Resources.Report_Header_ThreadBreakCount, nameof(Report.ThreadBreakCount)),
                new ReportColumn(Properties.Resources.Report_Header_ErrorTime, nameof(Report.ErrorTime)),
                new ReportColumn(Properties.Resources.Report_Header_ErrorProportion, nameof(Report.ErrorProportion)),
                new ReportColumn(Properties.Resources.Report_Header_ErrorCount, nameof(Report.ErrorCount)),
                new ReportColumn(Properties.Resources.Report_Header_CompletionCount, nameof(Report.CompletionCount)),
            };
        }

        public object ValueOf(Report report)
        {
            return typeof(Report).GetProperty(Path).GetValue(report);
        }

        /// <summary>
        /// The value as the list shows it; null is an empty text.
        /// </summary>
        public string TextOf(Report report)
        {
            object value = ValueOf(report);
            if (Format != null && value is IFormattable formattable)
            {
                return formattable.ToString(Format, CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }

    /// <summary>
    /// Writes reports, one row each under a header row of the column names, in the format the
    /// file's extension names: .xlsx and .xls workbooks, an .htm table or .csv lines.
    /// </summary>
    public static class ReportExport
    {
        /// <summary>
        /// Writes the file, replacing one that exists. An extension other than the four writes
        /// nothing and returns false.
        /// </summary>
        public static bool Write(string fileName, IEnumerable<Report> reports, IList<ReportColumn> columns)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".xlsx":
                    WriteWorkbook(fileName, new XSSFWorkbook(), reports, columns);
                    return true;
                case ".xls":
                    WriteWorkbook(fileName, new HSSFWorkbook(), reports, columns);
                    return true;
                case ".htm":
                    File.WriteAllText(fileName, Html(reports, columns), new UTF8Encoding(false));
                    return true;
                case ".csv":
                    // With the byte order mark, Excel reads the Japanese texts as UTF-8.
                    File.WriteAllText(fileName, Csv(reports, columns), new UTF8Encoding(true));
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Counts go in as numbers, every other value as the text the list shows.
        /// </summary>
        private static void WriteWorkbook(string fileName, IWorkbook book, IEnumerable<Report> reports, IList<ReportColumn> columns)
        {
            ISheet sheet = book.CreateSheet("Report");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(columns[c].Header);
            }
            int r = 1;
            foreach (var report in reports)
            {
                IRow row = sheet.CreateRow(r++);
                for (int c = 0; c < columns.Count; c++)
                {
                    if (columns[c].ValueOf(report) is int number)
                    {
                        row.CreateCell(c).SetCellValue(number);
                    }
                    else
                    {
                        row.CreateCell(c).SetCellValue(columns[c].TextOf(report));
                    }
                }
            }
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
            book.Close();
        }

        private static string Html(IEnumerable<Report> reports, IList<ReportColumn> columns)
        {
            var html = new StringBuilder();
            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html><head><meta charset=\"utf-8\"><title>Report</title></head><body>");
            html.AppendLine("<table border=\"1\">");
            html.Append("<tr>");
            foreach (var column in columns)
            {
                html.Append("<th>").Append(WebUtility.HtmlEncode(column.Header)).Append("</th>");
            }
            html.AppendLine("</tr>");
            foreach (var report in reports)
            {
                html.Append("<tr>");
                foreach (var column in columns)
                {
                    html.Append("<td>").Append(WebUtility.HtmlEncode(column.TextOf(report))).Append("</td>");
                }
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table>");
            html.AppendLine("</body></html>");
            return html.ToString();
        }

        private static string Csv(IEnumerable<Report> reports, IList<ReportColumn> columns)
        {
            var csv = new StringBuilder();
            csv.Append(string.Join(",", columns.Select(column => CsvField(column.Header)))).Append("\r\n");
            foreach (var report in reports)
            {
                csv.Append(string.Join(",", columns.Select(column => CsvField(column.TextOf(report))))).Append("\r\n");
            }
            return csv.ToString();
        }

        /// <summary>
        /// A field that holds a comma, a quote or a line break is quoted, its quotes doubled.
        /// </summary>
        private static string CsvField(string text)
        {
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
