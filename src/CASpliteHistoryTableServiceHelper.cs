/*
 * Wraps ICASplitHistoryTableService for a split job. SplitePrepare takes operation options and
 * returns a string, GetTaskProgressValue reads a TaskProgressItem for a compute ID, and
 * DestroyTaskItem is called with that same kind of ID. Each method opens its own service through
 * ServiceFactory, makes one call and closes the service in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 应收专用分表服务辅助类
    /// </summary>
    public class CASpliteHistoryTableServiceHelper
    {
        public static Kingdee.K3.Core.MFG.Common.TaskProgressItem GetTaskProgressValue(Kingdee.BOS.Context ctx, string computeId)
        {
            Kingdee.K3.FIN.Contracts.ICASplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitHistoryTableService>(ctx);
            try
            {
                // Progress is read fresh on every call, so polling means calling this again with
                // the same computeId. Each poll opens and closes its own service.
                return service.GetTaskProgressValue(ctx, computeId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static string SplitePrepare(Kingdee.BOS.Context ctx, OperateOption option)
        {
            Kingdee.K3.FIN.Contracts.ICASplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitHistoryTableService>(ctx);
            try
            {
                return service.SplitePrepare(ctx, option);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same string computeId key as GetTaskProgressValue; the helper keeps no record
        /// of it, so the caller must hold it between calls.
        /// </summary>
        public static bool DestroyTaskItem(Kingdee.BOS.Context ctx, string computeId)
        {
            Kingdee.K3.FIN.Contracts.ICASplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitHistoryTableService>(ctx);
            try
            {
                return service.DestroyTaskItem(ctx, computeId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }


    }
}
