/*
 * Loads a CSV or Excel file into a DataTable of default-named string columns with no header row.
 * The CSV path reads the file line by line, splits each line with SplitLine, and drops lines whose
 * fields are all blank. It then sizes the table from the first kept line before filling rows. The
 * Excel path opens the file with FarPoint Spread, reads only the first sheet, and copies every
 * cell up to the last non-empty row and column. Both readers are virtual, so a subclass can
 * replace either one.
 */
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
	public class ExcelCsvOperationHelper : ExcelOperation
	{
		public virtual DataTable ReadFromCsvFile(string strFilePath, string strEncoding = "")
		{
			// An empty or null encoding name falls back to Encoding.Default. Any other name goes
			// to Encoding.GetEncoding, which throws if the name is unknown.
			Encoding encodingType = string.IsNullOrEmpty(strEncoding) ? Encoding.Default : Encoding.GetEncoding(strEncoding);
			List<string[]> rows = new List<string[]>();
			int firstRowLength = 0;
			using (StreamReader reader = new StreamReader(strFilePath, encodingType))
			{
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					// firstRowLength is 0 while the first line is read, so that line never takes
					// SplitLine's quick path and is always parsed quote by quote.
					string[] fields = this.SplitLine(line, firstRowLength);
					bool anyValues = fields.Any(field => !string.IsNullOrWhiteSpace(field));
					if (anyValues)
					{
						if (!rows.Any())
						{
							// The column count comes from the first non-blank line. For example, a
							// first line "a,b,c" gives three columns. A wider later line adds columns.
							firstRowLength = fields.Length;
						}
						rows.Add(fields);
					}
				}
			}
			DataTable newDataTable = this.BuildTable(firstRowLength);
			foreach (string[] fields in rows)
			{
				while (newDataTable.Columns.Count < fields.Length)
				{
					newDataTable.Columns.Add();
				}
				// Only fields.Length cells are written, so a line shorter than the table leaves
				// its trailing cells as DBNull.
				DataRow dataRow = newDataTable.NewRow();
				for (int i = 0; i < fields.Length; i++)
				{
					dataRow[i] = fields[i];
				}
				newDataTable.Rows.Add(dataRow);
			}
			return newDataTable;
		}

		public virtual DataTable ReadFromExcelFile(string strFilePath)
		{
			FpSpread fp = new FpSpread();
			// A false return from OpenExcel is turned into an exception with a localized message.
			if (!fp.OpenExcel(strFilePath, ExcelOpenFlags.DataOnly))
			{
				throw new Exception(ResManager.LoadKDString("打开Excel失败！", "003196000009474", SubSystemType.FIN, new object[0]));
			}
			if (fp.Sheets == null || fp.Sheets.Count <= 0)
			{
				throw new Exception(ResManager.LoadKDString("Excel中不存在数据！", "003196000009475", SubSystemType.FIN, new object[0]));
			}
			// Only the first sheet is read, and any other sheets are ignored.
			SheetView sheet = fp.Sheets[0];
			DataTable dataTable = this.BuildTable(sheet);
			if (dataTable != null)
			{
				this.FillData(dataTable, sheet);
			}
			return dataTable;
		}

		private DataTable BuildTable(int columnCount)
		{
			DataTable dataTable = new DataTable();
			for (int i = 0; i < columnCount; i++)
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
			// Row 0 is copied like any other row, so a header line in the sheet becomes an
			// ordinary data row. Blank cells inside the used range are still read through
			// GetValue.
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

		private string[] SplitLine(string strLine, int firstRowLength)
		{
			// Tabs are removed from the whole line before splitting, including tabs inside quoted
			// fields.
			strLine = strLine.Replace("\t", string.Empty);
			string[] pieces = strLine.Split(',');
			List<string> resultList = new List<string>();
			StringBuilder sbBuffer = new StringBuilder();
			bool inQuotedField = false;
			// This is the quick path. When the piece count matches the first row's column count,
			// each piece is only stripped of enclosing quotes, and no pieces are rejoined.
			if (pieces.Length == firstRowLength)
			{
				resultList.AddRange(pieces.Select(this.TrimStringDoubleQuotation));
				return resultList.ToArray();
			}
			else
			{
				int quoteCount = strLine.Count(c => c == '\"');
				// An odd total of double quotes means a quoted field never closes, so the line is
				// rejected as a bad file format.
				if (quoteCount % 2 != 0)
				{
					throw new Exception(ResManager.LoadKDString("文件格式不正确！", "003196000009476", SubSystemType.FIN, new object[0]));
				}
				// Example: a,"b,c",d splits into a | "b | c" | d. The piece "b has one quote, so
				// buffering starts. Adding c" gives "b,c" with two quotes, which closes the field
				// and yields b,c. The result is a, b,c, d.
				for (int i = 0; i < pieces.Length; i++)
				{
					string piece = pieces[i];
					int pieceQuoteCount = piece.Count(c => c == '\"');
					if (pieceQuoteCount % 2 != 0)
					{
						inQuotedField = true;
					}
					if (inQuotedField)
					{
						if (sbBuffer.Length > 0)
						{
							sbBuffer.Append(',');
						}
						sbBuffer.Append(piece);
						int bufferQuoteCount = sbBuffer.ToString().Count(c => c == '\"');
						if (bufferQuoteCount % 2 == 0)
						{
							inQuotedField = false;
							resultList.Add(this.TrimStringDoubleQuotation(sbBuffer.ToString()));
							sbBuffer.Clear();
						}
					}
					else
					{
						sbBuffer.Append(piece);
						resultList.Add(this.TrimStringDoubleQuotation(sbBuffer.ToString()));
						sbBuffer.Clear();
					}
				}
				return resultList.ToArray();
			}
		}

		private string TrimStringDoubleQuotation(string str)
		{
			// A field is unquoted only if it both starts and ends with a quote. The outer pair is
			// removed, and each doubled "" becomes a single quote.
			if (str.Length > 1 && str.StartsWith("\"") && str.EndsWith("\""))
			{
				return str.Substring(1, str.Length - 2).Replace("\"\"", "\"");
			}
			return str;
		}
	}
}
