/*
 * Forwards reads and one state change for split-log records to ISpliteHistoryTableLogService,
 * returning DynamicObject data as the service gives it. InProgressToFail sends a bill object, and
 * LoadSpliteTableLog returns an array for a where-clause string. The two single-object loaders
 * look up by a period string or by a SpliteStateEnum value. Each method opens a service through
 * ServiceFactory, makes one call and closes it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 总账明细分表日志服务辅助类
    /// </summary>
    public class SpliteHistoryTableLogServiceHelper
    {
        /// <summary>
        /// 将处理中的单据统一设置为失败
        /// </summary>
        public static void InProgressToFail(Context ctx,DynamicObject bill)
        {
            Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService>(ctx);
            try
            {
                // Returns nothing, so a failure shows only as an exception. That exception still
                // passes through the finally, so the service is closed.
                service.InProgressToFail(ctx, bill);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 加载总账明细分表日志
        /// </summary>
        public static DynamicObject[] LoadSpliteTableLog(Context ctx, string strWhere)
        {
            Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService>(ctx);
            try
            {
                // strWhere is forwarded as is. This helper builds no condition and adds no
                // quoting, so the caller supplies the complete filter text.
                return service.LoadSpliteTableLog(ctx, strWhere);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 加载总账明细分表日志
        /// </summary>
        public static DynamicObject LoadSpliteTableLogByPeriod(Context ctx, string period)
        {
            Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService>(ctx);
            try
            {
                // period arrives as a single string rather than separate year and period numbers,
                // and one object comes back, not an array.
                return service.LoadSpliteTableLogByPeriod(ctx, period);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据拆分状态加载总账明细分表日志
        /// </summary>
        public static DynamicObject LoadSpliteTableLogByState(Context ctx, SpliteStateEnum spliteState)
        {
            Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISpliteHistoryTableLogService>(ctx);
            try
            {
                // Looks up by the enum state instead of by period, and also returns a single
                // object.
                return service.LoadSpliteTableLogByState(ctx, spliteState);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
    }
}
