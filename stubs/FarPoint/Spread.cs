// Replacement for the spreadsheet control (FarPoint.Win.Spread, FarPoint.Excel) with the members
// that the Excel import calls; the workbook is read by the ExcelDataReader package.
using System.Collections.Generic;
using System.IO;
using System.Text;
using ExcelDataReader;
using ExcelDataReader.Exceptions;
using FarPoint.Excel;

namespace FarPoint.Excel
{
    public enum ExcelOpenFlags
    {
        DataOnly
    }
}

namespace FarPoint.Win.Spread
{
    public enum NonEmptyItemFlag
    {
        Data
    }

    public class FpSpread
    {
        public FpSpread()
        {
            Sheets = new List<SheetView>();
        }

        public List<SheetView> Sheets { get; private set; }

        /// <summary>
        /// Reads every sheet's cell values; false when the file can't be read as a workbook.
        /// </summary>
        public bool OpenExcel(string fileName, ExcelOpenFlags openFlags)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            List<SheetView> sheets = new List<SheetView>();
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    do
                    {
                        List<object[]> rows = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                row[i] = reader.GetValue(i);
                            }
                            rows.Add(row);
                        }
                        sheets.Add(new SheetView(reader.Name, rows));
                    }
                    while (reader.NextResult());
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (ExcelReaderException)
            {
                return false;
            }
            Sheets = sheets;
            return true;
        }
    }

    public class SheetView
    {
        private readonly List<object[]> rows;

        public SheetView(string sheetName, List<object[]> rows)
        {
            SheetName = sheetName;
            this.rows = rows;
        }

        public string SheetName { get; private set; }

        /// <summary>
        /// The 0-based index of the last row that holds a value, -1 for an empty sheet.
        /// </summary>
        public int GetLastNonEmptyRow(NonEmptyItemFlag flag)
        {
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                if (LastValueIndex(rows[i]) >= 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The 0-based index of the last column that holds a value, -1 for an empty sheet.
        /// </summary>
        public int GetLastNonEmptyColumn(NonEmptyItemFlag flag)
        {
            int last = -1;
            foreach (object[] row in rows)
            {
                int index = LastValueIndex(row);
                if (index > last)
                {
                    last = index;
                }
            }
            return last;
        }

        /// <summary>
        /// That cell's value, null for an empty cell.
        /// </summary>
        public object GetValue(int row, int column)
        {
            if (row < rows.Count && column < rows[row].Length)
            {
                return rows[row][column];
            }
            return null;
        }

        private static int LastValueIndex(object[] row)
        {
            for (int j = row.Length - 1; j >= 0; j--)
            {
                if (row[j] != null)
                {
                    return j;
                }
            }
            return -1;
        }
    }
}
