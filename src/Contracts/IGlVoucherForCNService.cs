/*
 * Declares voucher queries: other-side entries by voucher ids, and voucher data filtered by a
 * BalanceQueryObject or by its by-date form.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.Object;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IGlVoucherForCNService
    {
        DynamicObjectCollection GetVchOtherSideEntryByID(Context ctx, List<long> lstVoucherID);
        List<DynamicObject> GetVchDataCollection(Context ctx, BalanceQueryObject balanceQueryObject);
        List<DynamicObject> GetVchDataCollectionByDate(Context ctx, BalanceQueryObjectByDate balanceQueryObjectByDate);
    }
}
