/*
 * Wraps ICostLibraryService for several jobs: reading cost-library parameters and period counts,
 * moving prices from one accounting ID to another, and preparing enable or close for a list of
 * start dimensions. It also reads or removes a task identified by a computeId. Each method opens
 * its own service, forwards its arguments and closes the service in finally with no catch, so
 * exceptions reach the caller. Because no instance is kept, a progress read followed by
 * DestroyTaskItem for the same computeId runs on two separate service instances.
 */
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public static class CostLibraryServiceHelper
    {
        /// <summary>
        /// Each tuple carries three longs and then three ints in fixed positions, so callers read
        /// them as Item1 to Item6.
        /// </summary>
        public static List<Tuple<long, long, long, int, int, int>> GetAllCostLibraryPara(Context ctx)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                return service.GetAllCostLibraryPara(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<long, int> GetPeriodCountDic(Context ctx)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                return service.GetPeriodCountDic(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns nothing, so a caller learns of a failed transfer only through an exception.
        /// </summary>
        public static void TransferCostLibraryPrice(Context ctx, long fromAcctgId, long toAcctgId)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                service.TransferCostLibraryPrice(ctx, fromAcctgId, toAcctgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// One method covers both directions: the enable flag and the list of (long, int) pairs are
        /// forwarded together, and the string result comes back unchanged.
        /// </summary>
        public static string EnableOrClosePrepare(Context ctx, List<Tuple<long, int>> startDimensionList, bool enable)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                return service.EnableOrClosePrepare(ctx, startDimensionList, enable);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static TaskProgressItem GetTaskProgressValue(Context ctx, string computeId)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                return service.GetTaskProgressValue(ctx, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Uses the same computeId string as GetTaskProgressValue and returns the service's bool.
        /// </summary>
        public static bool DestroyTaskItem(Context ctx, string computeId)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                return service.DestroyTaskItem(ctx, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int GetCanEnableCostLibraryParm(Context ctx)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                // This method and GetCanQueryCostLibraryOrg below both take only the context and
                // return the service's int as is.
                return service.GetCanEnableCostLibraryParm(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int GetCanQueryCostLibraryOrg(Context ctx)
        {
            ICostLibraryService service = ServiceFactory.GetService<ICostLibraryService>(ctx);
            try
            {
                return service.GetCanQueryCostLibraryOrg(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
