/*
 * Declares shared object types for year-periods, dimensions, invoices, number-name pairs, balance
 * queries, closing, deposits, temporary table filters and network control, none with members.
 */
namespace Kingdee.K3.FIN.Core.Object
{
    public class YearPeriod
    {
    }

    public class CalDimension
    {
    }

    public class InvoiceInfo
    {
        /// <summary>
        /// InvoiceType declares no named values, so callers cast ints to it, as the tests do with
        /// 2.
        /// </summary>
        public enum InvoiceType
        {
        }
    }

    public class NumberName
    {
    }

    public class NumberNameId
    {
    }

    public class BalanceQueryObject
    {
    }

    public class BalanceQueryObjectByDate
    {
    }

    public class CloseAcctOperObject
    {
    }

    public class CloseOperObject
    {
    }

    public enum DepositOperaType
    {
    }

    public class TempTableFilter
    {
    }

    public class GLNetControlModel
    {
    }
}
