/*
 * Declares one call that returns BillNoInfo items for an array of DynamicObjects and a form id.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICallService
    {
        List<BillNoInfo> GetBillNo(Context ctx, DynamicObject[] objs, string sFormID);
    }
}
