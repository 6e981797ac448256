/*
 * Forwards history split operations to ISplitHistoryTableService. These cover preparing a split
 * from operation options, reading and destroying task progress by compute ID, and reading the
 * already split year and period. They also cover checking cover mode for an end period, reading
 * default year-period rows, and unlocking accounting. Each helper obtains a fresh service from
 * ServiceFactory with the caller's context, makes a single call and closes the service in a
 * finally block. No service state carries from one helper call to the next.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Contracts;
using System;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 总账明细专用分表服务辅助类
    /// </summary>
    public class SpliteHistoryTableServiceHelper
    {
        public static Kingdee.K3.Core.MFG.Common.TaskProgressItem GetTaskProgressValue(Kingdee.BOS.Context ctx, string computeId)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
            try
            {
                // Progress is read per call. Polling repeats this call with the same computeId,
                // opening and closing a service each time.
                return service.GetTaskProgressValue(ctx, computeId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static string SplitePrepare(Kingdee.BOS.Context ctx, OperateOption option)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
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
        /// Uses the same computeId key as GetTaskProgressValue and returns the service's boolean
        /// unchanged.
        /// </summary>
        public static bool DestroyTaskItem(Kingdee.BOS.Context ctx, string computeId)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
            try
            {
                return service.DestroyTaskItem(ctx, computeId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取拆分过的年和期
        /// </summary>
        public static Tuple<int, int> GetAlreadySplitPeriod(Context ctx)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
            try
            {
                // The tuple is passed back exactly as the service builds it; this helper neither
                // checks it for null nor unpacks it.
                return service.GetAlreadySplitPeriod(ctx);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反结转系统的总账会计体系
        /// </summary>
        public static void UnlockAccounting(Context ctx)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
            try
            {
                // A void call, so the caller learns of a failure only through an exception. The
                // finally still closes the service in that case.
                service.UnlockAccounting(ctx);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 检查是否是覆盖模式（默认模式）
        /// <param name="endPeriod">截至期间</param>
        /// </summary>
        public static bool CheckIsCoverMode(Context ctx, int endPeriod)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
            try
            {
                // endPeriod is forwarded without any validation here, so zero or any other int
                // reaches the service.
                return service.CheckIsCoverMode(ctx, endPeriod);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取会计政策下的默认年和期
        /// </summary>
        public static DynamicObjectCollection GetDefaultYearPeriod(Context ctx)
        {
            Kingdee.K3.FIN.Contracts.ISplitHistoryTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISplitHistoryTableService>(ctx);
            try
            {
                // Returns a collection rather than a single pair, so the caller has to choose the
                // row it needs.
                return service.GetDefaultYearPeriod(ctx);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

    }
}
