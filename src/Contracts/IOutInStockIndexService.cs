/*
 * Declares lookups for out-in stock index data by accounting system and organization, the related
 * index, check and accounting IDs for a period, the error IDs for a list of accountings, and a
 * bill type value for a form and bill.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IOutInStockIndexService
    {
        DynamicObjectCollection GetOutInStockIndexData(Context ctx, long iAcctgSysId, long iAcctgOrgId, string strFiter);
        long GetOutStockIndexFid(Context ctx, long iAcctgSysId, long iAcctgOrgId);
        long GetOutStockAcctgCheckFid(Context ctx, long iAcctgId, int iFYear, int iFPeriod);
        long GetAcctgID(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, int year, int period);
        List<long> GetOutStockAcctgErrorFidList(Context ctx, List<long> acctgIdList);
        string GetBillTypeIdValue(Context ctx, long iAcctgSysId, long iAcctgOrgId, string formId, string billId);
    }
}
