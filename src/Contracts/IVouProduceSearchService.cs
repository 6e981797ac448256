/*
 * Declares voucher-production searches for one subsystem and main organization over a start and
 * end date. They give a result collection, two yes/no checks for bills without posted vouchers or
 * without GL vouchers, and two calls that return those bills.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IVouProduceSearchService
    {
        DynamicObjectCollection GetVouProduceSearchResult(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate, bool blCreateVhcBill);
        bool CheckExistsNoPostedVoucherBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate);
        bool CheckExistsNoGLVchBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate);
        /// <summary>
        /// Both Get calls group their results under a string key into sets of string pairs. Because
        /// each set is a HashSet, a pair appears at most once per key.
        /// </summary>
        Dictionary<string, HashSet<Tuple<string, string>>> GetNoPostedVoucherBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate);
        Dictionary<string, HashSet<Tuple<string, string>>> GetNoGLVoucherBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate);
    }
}
