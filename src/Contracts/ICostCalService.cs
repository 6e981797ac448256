/*
 * Declares starting a cost calculation from a CalOption, which returns a string. Progress is read
 * either for one computeId under a CalServiceType or for a list of parameters.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Core;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICostCalService
    {
        string CostCalExecute(Context ctx, CalOption calOption);
        TaskProgressItem GetScheduleProgress(Context ctx, CalServiceType calServiceType, string computeId);
        /// <summary>
        /// Returns progress items keyed by string, the same shape as the IAcctgStencilService
        /// method of this name.
        /// </summary>
        Dictionary<string, TaskProgressItem> GetScheduleProgress(Context ctx, List<OutStockAcctgParameters> acctgParameters);
    }
}
