/*
 * Writes two reports with ReportExport.Write as .xlsx, .xls, .htm and .csv. Each file is read back
 * with NPOI, regular expressions or a small CSV splitter, and every cell is compared with the
 * column headers and with each ReportColumn's TextOf. Each test instance gets its own random
 * temporary folder, created in the constructor and deleted recursively in Dispose. The sample
 * texts contain a comma, quotes, angle brackets, an ampersand and non-ASCII characters, so
 * quoting, escaping and encoding are all exercised. An extension outside the four must return
 * false and leave no file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using LivetPMS.Models;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

/// <summary>
/// The report export: the rows and columns of the report list, written in the format the file's
/// extension names and read back.
/// </summary>
public class ReportExportTests : IDisposable
{
    /// <summary>
    /// A fresh random name for each test instance, so the theory's cases do not share files.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public ReportExportTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Two reports whose texts need quoting in CSV, escaping in HTML and UTF-8 in both.
    /// </summary>
    private static Report[] Reports()
    {
        var first = new Report
        {
            Date = new DateTime(2017, 4, 7),
            MachineName = "MC-01, \"east\"",
            UserAccountName = "<Sato & Co>",
            WorkInstructionCode = "WI-001",
            Time_StartingJob = new DateTime(2017, 4, 7, 8, 0, 0),
            Time_FinishJob = new DateTime(2017, 4, 7, 9, 30, 0),
            SewingTime = TimeSpan.FromMinutes(60),
            ArrangementsTime = TimeSpan.FromMinutes(15),
            ThreadBreakTime = TimeSpan.FromMinutes(9),
            ErrorTime = TimeSpan.FromMinutes(6),
            ThreadBreakCount = 2,
            ErrorCount = 1,
            CompletionCount = 3,
        };
        var second = new Report
        {
            Date = new DateTime(2017, 4, 8),
            MachineName = "機台2",
            WorkInstructionCode = "WI-002",
            Time_StartingJob = new DateTime(2017, 4, 8, 13, 0, 0),
            Time_FinishJob = new DateTime(2017, 4, 8, 14, 0, 0),
            SewingTime = TimeSpan.FromMinutes(45),
            ArrangementsTime = TimeSpan.FromMinutes(15),
            CompletionCount = 1,
        };
        // ProportionCalc fills SewingProportion: 60 of 90 minutes is 66.6…, shown as "66", and 45
        // of 60 minutes is "75".
        first.ProportionCalc();
        second.ProportionCalc();
        return new[] { first, second };
    }

    [Theory]
    [InlineData(".xlsx")]
    [InlineData(".xls")]
    [InlineData(".htm")]
    [InlineData(".csv")]
    public void TwoReportsAreWrittenAndReadBack(string extension)
    {
        var columns = ReportColumn.List();
        var reports = Reports();
        string file = Path.Combine(folder, "report" + extension);

        Assert.True(ReportExport.Write(file, reports, columns));

        var rows = ReadBack(file);
        // One header row plus one row per report.
        Assert.Equal(3, rows.Count);
        Assert.Equal(columns.Select(column => column.Header), rows[0]);
        for (int r = 0; r < reports.Length; r++)
        {
            Assert.Equal(columns.Select(column => column.TextOf(reports[r])), rows[r + 1]);
        }
        // The texts as the list shows them.
        int Index(string path) => columns.IndexOf(columns.First(column => column.Path == path));
        Assert.Equal("2017/04/07", rows[1][Index(nameof(Report.Date))]);
        Assert.Equal("MC-01, \"east\"", rows[1][Index(nameof(Report.MachineName))]);
        Assert.Equal("<Sato & Co>", rows[1][Index(nameof(Report.UserAccountName))]);
        Assert.Equal("2017/04/07 09:30:00", rows[1][Index(nameof(Report.Time_FinishJob))]);
        Assert.Equal("01:30:00", rows[1][Index(nameof(Report.TotalTime))]);
        Assert.Equal("66", rows[1][Index(nameof(Report.SewingProportion))]);
        Assert.Equal("機台2", rows[2][Index(nameof(Report.MachineName))]);
        // A report with no user account must export an empty cell.
        Assert.Equal("", rows[2][Index(nameof(Report.UserAccountName))]);
        Assert.Equal("75", rows[2][Index(nameof(Report.SewingProportion))]);
    }

    [Fact]
    public void AnotherExtensionWritesNothing()
    {
        string file = Path.Combine(folder, "report.txt");

        Assert.False(ReportExport.Write(file, Reports(), ReportColumn.List()));
        Assert.False(File.Exists(file));
    }

    /// <summary>
    /// The cells of each row as text. A workbook must be of the kind its extension names.
    /// </summary>
    private static List<string[]> ReadBack(string file)
    {
        switch (Path.GetExtension(file))
        {
            case ".xlsx":
            case ".xls":
                using (var stream = File.OpenRead(file))
                {
                    IWorkbook book = WorkbookFactory.Create(stream);
                    // WorkbookFactory detects the format from the file's content, so the type
                    // check proves the written format matches the extension.
                    Assert.IsType(Path.GetExtension(file) == ".xls" ? typeof(HSSFWorkbook) : typeof(XSSFWorkbook), book);
                    ISheet sheet = book.GetSheetAt(0);
                    // Numeric cells are cut to int text so they compare with list texts such as
                    // "66".
                    return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r).Cells.Select(cell =>
                        cell.CellType == CellType.Numeric ? ((int)cell.NumericCellValue).ToString() : cell.StringCellValue).ToArray()).ToList();
                }
            case ".htm":
                // Matches each tr row lazily, then each th or td cell, and HtmlDecode undoes the
                // escaping done on write.
                return Regex.Matches(File.ReadAllText(file), "<tr>(.*?)</tr>").Cast<Match>().Select(row =>
                    Regex.Matches(row.Groups[1].Value, "<t[hd]>(.*?)</t[hd]>").Cast<Match>()
                        .Select(cell => WebUtility.HtmlDecode(cell.Groups[1].Value)).ToArray()).ToList();
            default:
                // Each line is one row, split by CsvFields.
                return File.ReadAllLines(file).Select(CsvFields).ToList();
        }
    }

    /// <summary>
    /// The fields of a CSV line: a quoted field may hold commas, and "" stands for a quote.
    /// </summary>
    private static string[] CsvFields(string line)
    {
        // For example, "MC-01, ""east""" in quotes: the first quote turns quoting on, the comma is
        // kept, each "" becomes one quote, and the last quote ends quoting. The result is MC-01,
        // "east".
        var fields = new List<string>();
        var field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            // A doubled quote counts only inside a quoted field with a following character. The
            // extra i++ skips the second quote.
            if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
            {
                field.Append('"');
                i++;
            }
            else if (c == '"')
            {
                quoted = !quoted;
            }
            else if (c == ',' && !quoted)
            {
                fields.Add(field.ToString());
                field.Clear();
            }
            else
            {
                field.Append(c);
            }
        }
        // The last field is added after the loop, so an empty line yields one empty field.
        fields.Add(field.ToString());
        return fields.ToArray();
    }
}
