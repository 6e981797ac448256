/*
 * Declares reading, generating and deleting of allocation exchange bills, and a network control
 * check for them. Several calls take an sCategory string alongside org ids or a date range.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.Parameters;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IArApAllocateExcService
    {
        DynamicObjectCollection GetData(Context ctx, ArApAllocateExParameters para);
        IOperationResult GenAllocateExBill(Context ctx, ArApAllocateExParameters para);
        DynamicObjectCollection GetEndAdExChangeBillList(Context ctx, string fromid);
        void DeleteAllocateContact(Context ctx, List<long> allocateContactIds, string tableName);
        DynamicObjectCollection GetLastestCloseAcctDate(Context ctx, List<long> orgList, string sCategory);
        /// <summary>
        /// beginDate and endDate bound the query for a single orgId, where GetLastestCloseAcctDate
        /// takes a list of orgs.
        /// </summary>
        DynamicObjectCollection GetAllocateBillWithDate(Context ctx, long orgId, DateTime beginDate, DateTime endDate, string sCategory);
        void DeleteAllocateBill(Context ctx, List<long> fid, string sCategory);
        /// <summary>
        /// Returns a map from long to bool for the given settOrgs, form id and operation id.
        /// </summary>
        Dictionary<long, bool> GetAllocateNetworkControl(Context ctx, List<long> settOrgs, string fromId, string foperationId);
    }
}
