/*
 * Declares one update of purchase cost details for a list of payable IDs, with the outcome
 * reported as an IOperationResult.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IPurchaseCostDetailService
    {
        IOperationResult UpdatePurchaseCostDetail(Context ctx, List<long> lstPayAbleId);
    }
}
