using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Resource;
using Kingdee.BOS.ServiceHelper.Excel;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// Reads imported CSV or Excel files into DataTables with unnamed, positional columns. The
	/// first kept row is data, not a header, and becomes a row like the others.
	/// </summary>
	public class ExcelCsvOperationHelper : ExcelOperation
	{
		public virtual DataTable ReadFromCsvFile(string strFilePath, string strEncoding = "")
		{
			// A null or empty encoding name falls back to Encoding.Default, which is the system
			// ANSI code page on .NET Framework. Any other name must be known to
			// Encoding.GetEncoding, or it throws.
			Encoding encodingType = string.IsNullOrEmpty(strEncoding) ? Encoding.Default : Encoding.GetEncoding(strEncoding);
			List<string[]> list = new List<string[]>();
			int head = 0;
			using (StreamReader sr = new StreamReader(strFilePath, encodingType))
			{
				while (!sr.EndOfStream)
				{
					string line = sr.ReadLine();
					// head is 0 while the first line is read, so that line never takes SplitLine's
					// quick path and is always parsed quote by quote.
					string[] array = this.SplitLine(line, head);
					// Lines whose fields are all blank or whitespace are skipped, so they never
					// become rows and never set the column count.
					bool anyValues = array.Any((string o) => !string.IsNullOrWhiteSpace(o.ToString()));
					if (anyValues)
					{
						if (!list.Any<string[]>())
						{
							// The column count comes from the first non-blank line. For example, a
							// first line "a,b,c" gives three columns. A wider later line adds columns.
							head = array.Length;
						}
						list.Add(array);
					}
				}
			}
			DataTable newDataTable = this.BuildTable(head);
			foreach (string[] array2 in list)
			{
				while (newDataTable.Columns.Count < array2.Length)
				{
					newDataTable.Columns.Add();
				}
				DataRow dataRow = newDataTable.NewRow();
				for (int i = 0; i < array2.Length; i++)
				{
					// A row with fewer fields than the first leaves its trailing cells as DBNull.
					dataRow[i] = array2[i];
				}
				newDataTable.Rows.Add(dataRow);
			}
			return newDataTable;
		}

		public virtual DataTable ReadFromExcelFile(string strFilePath)
		{
			FpSpread fp = new FpSpread();
			// DataOnly loads cell values without formatting.
			if (!fp.OpenExcel(strFilePath, ExcelOpenFlags.DataOnly))
			{
				throw new Exception(ResManager.LoadKDString("打开Excel失败！", "003196000009474", SubSystemType.FIN, new object[0]));
			}
			if (fp.Sheets == null || fp.Sheets.Count <= 0)
			{
				throw new Exception(ResManager.LoadKDString("Excel中不存在数据！", "003196000009475", SubSystemType.FIN, new object[0]));
			}
			// Only the first sheet is read. Any other sheets are ignored.
			SheetView sheet = fp.Sheets[0];
			DataTable dataTable = this.BuildTable(sheet);
			if (dataTable != null)
			{
				this.FillData(dataTable, sheet);
			}
			return dataTable;
		}

		private DataTable BuildTable(int colNameIndex)
		{
			DataTable dataTable = new DataTable();
			for (int i = 0; i < colNameIndex; i++)
			{
				dataTable.Columns.Add();
			}
			return dataTable;
		}

		private DataTable BuildTable(SheetView view)
		{
			DataTable dataTable = new DataTable();
			dataTable.TableName = view.SheetName;
			int lastRow = view.GetLastNonEmptyRow(NonEmptyItemFlag.Data);
			int lastCol = view.GetLastNonEmptyColumn(NonEmptyItemFlag.Data);
			// The last non-empty row and column are indexes, -1 for an empty sheet. Only an empty
			// sheet returns null, and ReadFromExcelFile then returns null as well.
			if (lastRow < 0 || lastCol < 0)
			{
				return null;
			}
			// The bound is inclusive, so a last column index of 4 gives five columns.
			for (int i = 0; i <= lastCol; i++)
			{
				dataTable.Columns.Add();
			}
			return dataTable;
		}

		private void FillData(DataTable dataTable, SheetView view)
		{
			int lastRow = view.GetLastNonEmptyRow(NonEmptyItemFlag.Data);
			int lastCol = view.GetLastNonEmptyColumn(NonEmptyItemFlag.Data);
			// Every row from 0 through lastRow is copied, including empty rows in between.
			for (int i = 0; i <= lastRow; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				for (int j = 0; j <= lastCol; j++)
				{
					dataRow[j] = view.GetValue(i, j);
				}
				dataTable.Rows.Add(dataRow);
			}
		}

		/// <summary>
		/// Splits the line on commas, then joins back pieces whose double quotes are unbalanced, so
		/// a comma inside a quoted field stays in one field.
		/// </summary>
		private string[] SplitLine(string strLine, int firstRowLength)
		{
			// Tabs are removed everywhere on the line, including inside quoted fields.
			strLine = strLine.Replace("\t", string.Empty);
			string[] str = strLine.Split(new char[]
			{
				','
			});
			List<string> resultList = new List<string>();
			StringBuilder sbBuffer = new StringBuilder();
			bool over = false;
			// When the plain split has the first row's width, quotes are only trimmed and no
			// pieces are joined back.
			bool flag = str.Length == firstRowLength;
			string[] result;
			if (flag)
			{
				resultList.AddRange(from f in str
				select this.TrimStringDoubleQuotatin(f));
				result = resultList.ToArray();
			}
			else
			{
				int count = (from f in strLine
				where f == '\"'
				select f).Count<char>();
				// An odd number of double quotes on the whole line means a quoted field is never
				// closed, and the line is rejected as a format error.
				bool flag2 = count % 2 != 0;
				if (flag2)
				{
					throw new Exception(ResManager.LoadKDString("文件格式不正确！", "003196000009476", SubSystemType.FIN, new object[0]));
				}
				for (int i = 0; i < str.Length; i++)
				{
					string chr = str[i];
					int doubleQonutationCount = (from f in chr
					where f == '\"'
					select f).Count<char>();
					// A piece with an odd quote count opens a quoted field. Later pieces are added
					// back with their comma until the buffer's quote count is even. For example,
					// "a,b" in quotes splits into two pieces and is joined back into one field.
					bool flag3 = doubleQonutationCount % 2 != 0;
					if (flag3)
					{
						over = true;
					}
					bool flag4 = over;
					if (flag4)
					{
						bool flag5 = sbBuffer.Length > 0;
						if (flag5)
						{
							sbBuffer.Append(',');
						}
						sbBuffer.Append(chr);
						int count2 = (from f in sbBuffer.ToString()
						where f == '\"'
						select f).Count<char>();
						bool flag6 = count2 % 2 == 0;
						if (flag6)
						{
							over = false;
							resultList.Add(this.TrimStringDoubleQuotatin(sbBuffer.ToString()));
							sbBuffer.Clear();
						}
					}
					else
					{
						sbBuffer.Append(chr);
						resultList.Add(this.TrimStringDoubleQuotatin(sbBuffer.ToString()));
						sbBuffer.Clear();
					}
				}
				result = resultList.ToArray();
			}
			return result;
		}

		private string TrimStringDoubleQuotatin(string str)
		{
			string result;
			// A field is unquoted only if it both starts and ends with a quote. The outer pair is
			// removed, and each doubled "" becomes a single quote.
			if (str.Length > 1 && str.StartsWith("\"") && str.EndsWith("\""))
			{
				result = str.Substring(1, str.Length - 2).Replace("\"\"", "\"");
			}
			else
			{
				result = str;
			}
			return result;
		}

		public ExcelCsvOperationHelper()
		{
		}
	}
}
