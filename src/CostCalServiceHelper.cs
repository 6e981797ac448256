/*
 * Forwards cost-calculation requests to ICostCalService: CostCalExecute starts a run from a
 * CalOption and returns a string, and the two GetScheduleProgress overloads read progress either
 * for a single computeId or for a list of out-stock accounting parameters. Each method opens its
 * own service and closes it in finally, and with no catch block any exception passes straight to
 * the caller.
 */
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public static class CostCalServiceHelper
    {
        public static string CostCalExecute(Context ctx, CalOption calOption)
        {
            ICostCalService service = ServiceFactory.GetService<ICostCalService>(ctx);
            try
            {
                return service.CostCalExecute(ctx, calOption);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static TaskProgressItem GetScheduleProgress(Context ctx, CalServiceType calServiceType, string computeId)
        {
            ICostCalService service = ServiceFactory.GetService<ICostCalService>(ctx);
            try
            {
                // Single-item form: it takes a CalServiceType plus a computeId string and returns
                // one TaskProgressItem.
                return service.GetScheduleProgress(ctx, calServiceType, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Batch form: one call covers the whole list and returns a dictionary keyed by string, so
        /// even an empty list opens and closes one service.
        /// </summary>
        public static Dictionary<string, TaskProgressItem> GetScheduleProgress(Context ctx, List<OutStockAcctgParameters> acctgParameters)
        {
            ICostCalService service = ServiceFactory.GetService<ICostCalService>(ctx);
            try
            {
                return service.GetScheduleProgress(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
