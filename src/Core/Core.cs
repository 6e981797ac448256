/*
 * Holds finance core types used by the contracts. Only BizVchMakeSchemeInfor and LogType declare
 * members: the selected book IDs and a log type whose one value is NormalVoucherLogType.
 */
using System.Collections.Generic;

namespace Kingdee.K3.FIN.Core
{
    public class BizVchMakeSchemeInfor
    {
        /// <summary>
        /// The auto-property has no initializer, so SelectBooks is null until it is set.
        /// </summary>
        public List<long> SelectBooks { get; set; }

        public LogType LogType { get; set; }
    }

    public enum LogType
    {
        NormalVoucherLogType
    }

    public class BookCalendarInfoObject
    {
    }

    public class CalOption
    {
    }

    public enum CalServiceType
    {
    }

    public class OutStockAcctgParameters
    {
    }

    public enum SpliteStateEnum
    {
    }

    public class UnVerifyResultAction
    {
    }

    public enum SecondaryAlloType
    {
    }
}
