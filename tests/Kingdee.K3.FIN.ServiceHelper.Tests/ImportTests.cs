/*
 * Checks ExcelCsvOperationHelper's CSV and Excel readers against files written to a fresh
 * temporary folder for each test instance, which Dispose deletes with its contents. Rows turns
 * each DataRow into its values so that tables compare as plain arrays: cells come back as strings,
 * and missing cells as DBNull. The CSV tests cover quoting, blank lines, ragged rows, unbalanced
 * quotes and encoding. The Excel tests cover reading only the first sheet, empty rows, numeric
 * cells, a single column and a file that is not a workbook.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using Xunit;

namespace Kingdee.K3.FIN.ServiceHelper.Tests
{
    /// <summary>
    /// Reading CSV and Excel import files into positional tables.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, and xUnit makes one instance per test, so tests do not share a
        /// folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "import-tests-" + Guid.NewGuid().ToString("N"));
        private readonly ExcelCsvOperationHelper reader = new ExcelCsvOperationHelper();

        public ImportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive flag also removes the written files; without it, Delete throws on a
            // folder that is not empty.
            Directory.Delete(folder, true);
        }

        private string WriteFile(string name, string text, Encoding encoding)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text, encoding);
            return path;
        }

        /// <summary>
        /// Argument row i and column j go to cell (i + 1, j + 1), because ClosedXML counts from 1.
        /// A null leaves its cell empty, which is how the tests build blank cells and rows.
        /// </summary>
        private string WriteWorkbook(params object[][] rows)
        {
            string path = Path.Combine(folder, "book.xlsx");
            using (XLWorkbook workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Data");
                for (int i = 0; i < rows.Length; i++)
                {
                    for (int j = 0; j < rows[i].Length; j++)
                    {
                        if (rows[i][j] != null)
                        {
                            sheet.Cell(i + 1, j + 1).Value = XLCellValue.FromObject(rows[i][j]);
                        }
                    }
                }
                // A second sheet with data in it, so the reader passes only by taking the first
                // sheet.
                workbook.AddWorksheet("Ignored").Cell(1, 1).Value = "other sheet";
                workbook.SaveAs(path);
            }
            return path;
        }

        private static object[][] Rows(DataTable table)
        {
            // ItemArray gives each row's values as an array, so tables compare by content.
            return table.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
        }

        [Fact]
        public void CsvColumnsComeFromTheFirstLineWithQuotesBlankLinesAndShortRows()
        {
            // The first line has three fields: a quoted comma, and doubled quotes that become
            // single quotes. That makes three columns. The empty line and the line of only a space
            // and a comma give no row, and 1003's missing fields are padded with DBNull.
            string path = WriteFile("a.csv", "1001,\"Cash, petty\",\"say \"\"hi\"\" now\"\n\n , \n1002,Bank,\"x\"\n1003\n", Encoding.UTF8);
            DataTable table = reader.ReadFromCsvFile(path);
            Assert.Equal(3, table.Columns.Count);
            Assert.Equal(new[]
            {
                new object[] { "1001", "Cash, petty", "say \"hi\" now" },
                new object[] { "1002", "Bank", "x" },
                new object[] { "1003", DBNull.Value, DBNull.Value }
            }, Rows(table));
        }

        [Fact]
        public void CsvLineWiderThanTheFirstAddsColumnsAndQuotesAtAFieldsEdgesStay()
        {
            // The second line has three fields against the first line's two, so a third column is
            // added and 1001's third cell is DBNull. Its last field loses the outer quotes and
            // each doubled quote becomes one, giving "A" Ltd".
            string path = WriteFile("wide.csv", "1001,Cash\n1002,Bank,\"\"\"A\"\" Ltd\"\"\"\n", Encoding.UTF8);
            Assert.Equal(new[]
            {
                new object[] { "1001", "Cash", DBNull.Value },
                new object[] { "1002", "Bank", "\"A\" Ltd\"" }
            }, Rows(reader.ReadFromCsvFile(path)));
        }

        [Fact]
        public void CsvLineWithAnOddNumberOfQuotesIsRejected()
        {
            // The second line holds a single quote, an odd count, so the whole read fails with the
            // reader's format message and no table is returned.
            string path = WriteFile("odd.csv", "a,b\n\"open,b,c\n", Encoding.UTF8);
            Exception thrown = Assert.Throws<Exception>(() => reader.ReadFromCsvFile(path));
            Assert.Equal("文件格式不正确！", thrown.Message);
        }

        [Fact]
        public void CsvIsReadInTheNamedEncoding()
        {
            // The file is written as UTF-16 and read with the name "utf-16", and the Chinese text
            // only round-trips in that encoding. The first line stays a data row rather than
            // becoming column names.
            string path = WriteFile("utf16.csv", "编码,名称\n1001,现金\n", Encoding.Unicode);
            Assert.Equal(new[] { new object[] { "编码", "名称" }, new object[] { "1001", "现金" } }, Rows(reader.ReadFromCsvFile(path, "utf-16")));
        }

        [Fact]
        public void ExcelFirstSheetIsReadRowByRowUpToTheLastNonEmptyRow()
        {
            // The numbers 150.5 and 2300 come back as the strings "150.5" and "2300". The all-null
            // third row is kept as DBNull cells because a later row has data, and 1002's empty
            // middle cell is DBNull.
            string path = WriteWorkbook(
                new object[] { "FNumber", "FName", "FAmount" },
                new object[] { "1001", "Cash", 150.5 },
                new object[] { null, null, null },
                new object[] { "1002", null, 2300 });
            DataTable table = reader.ReadFromExcelFile(path);
            // The table takes the first sheet's name.
            Assert.Equal("Data", table.TableName);
            Assert.Equal(new[]
            {
                new object[] { "FNumber", "FName", "FAmount" },
                new object[] { "1001", "Cash", "150.5" },
                new object[] { DBNull.Value, DBNull.Value, DBNull.Value },
                new object[] { "1002", DBNull.Value, "2300" }
            }, Rows(table));
        }

        [Fact]
        public void ExcelSheetWithOneColumnReadsAsOneColumn()
        {
            // A sheet one column wide must give a table of exactly one column.
            string path = WriteWorkbook(new object[] { "1001" }, new object[] { "1002" });
            DataTable table = reader.ReadFromExcelFile(path);
            Assert.Equal(new[] { new object[] { "1001" }, new object[] { "1002" } }, Rows(table));
        }

        [Fact]
        public void FileThatIsNotAWorkbookIsRejected()
        {
            // Text saved under an .xlsx name cannot be opened, and the reader reports this as a
            // plain Exception with its own message.
            string path = WriteFile("book.xlsx", "not a workbook", Encoding.UTF8);
            Exception thrown = Assert.Throws<Exception>(() => reader.ReadFromExcelFile(path));
            Assert.Equal("打开Excel失败！", thrown.Message);
        }
    }
}
