// Example: a caller of the helpers. It does the host's part itself, answering from a small account
// book, then prints the book's dates for the dates given and the rows of the files given.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.ServiceHelper;

namespace BookDates
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Book 1 is in period 3 of 2026, which runs from 1 to 31 March 2026.
            AppServer.Answer<ICommonService>("GetAccountBookCurrentYear", a => (long)a[1] == 1 ? 2026 : 0);
            AppServer.Answer<ICommonService>("GetAccountBookCurrentPeriod", a => (long)a[1] == 1 ? 3 : 0);
            // Per the answer rule in AppServer, a[2] and a[3] are year and period and a[4] and
            // a[5] are out arguments, so setting them sets the out values; null is returned
            // because the result travels through them.
            AppServer.Answer<ICommonService>("GetDateByYearPeriod", a =>
            {
                DateTime start = new DateTime((int)a[2], (int)a[3], 1);
                a[4] = start;
                // Last day of the month: for 2026 and 3, 1 April minus one day gives 31 March.
                a[5] = start.AddMonths(1).AddDays(-1);
                return null;
            });

            List<DateTime> dates = new List<DateTime>();
            List<string> files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                // A trailing "--date" with no value falls to the else branch and is taken as a
                // file name.
                if (args[i] == "--date" && i + 1 < args.Length)
                {
                    // The pre-increment consumes the value; any other format makes ParseExact
                    // throw FormatException.
                    dates.Add(DateTime.ParseExact(args[++i], "yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                else
                {
                    files.Add(args[i]);
                }
            }
            if (dates.Count == 0)
            {
                dates.Add(DateTime.Today);
            }

            Context ctx = new Context();
            foreach (DateTime date in dates)
            {
                // Book 1 is the only id the answers above return a non-zero year and period for.
                DateTime bookDate = CommonServiceHelper.GetCurDateOfAcctBook(ctx, 1, date);
                bool valid = CommonServiceHelper.CheckValidClientDateOfBook(ctx, 1, date);
                Console.WriteLine("{0:yyyy-MM-dd}: book date {1:yyyy-MM-dd}, valid {2}", date, bookDate, valid);
            }

            ExcelCsvOperationHelper reader = new ExcelCsvOperationHelper();
            foreach (string file in files)
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                // The extension is lower-cased, so ".XLSX" also counts; any other extension, or
                // none, is read as CSV.
                DataTable table = extension == ".xls" || extension == ".xlsx" ? reader.ReadFromExcelFile(file) : reader.ReadFromCsvFile(file);
                Console.WriteLine(file + ":");
                foreach (DataRow row in table.Rows)
                {
                    // Null or DBNull cells print as nothing between the separators.
                    Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
                }
            }
        }
    }
}
