/*
 * Gives callers static access to the split-table history log service. Each method obtains an
 * ICASpliteHistoryTableLogService for the given context from ServiceFactory, forwards its
 * arguments unchanged and returns the service's result. It closes the service in a finally block.
 * No state is kept between calls, so each call opens and closes its own service instance.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class CASpliteHistoryTableLogServiceHelper
	{
		/// <summary>
		/// In-progress to fail.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		/// <param name="bill">The bill.</param>
		public static void InProgressToFail(Context ctx, DynamicObject bill)
		{
			// The service is obtained before the try, so the finally block closes only a service
			// that was actually acquired; if GetService throws, nothing is closed.
			ICASpliteHistoryTableLogService service = ServiceFactory.GetService<ICASpliteHistoryTableLogService>(ctx);
			try
			{
				service.InProgressToFail(ctx, bill);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 根据条件加载历史日志。
		/// </summary>
		/// <returns></returns>
		public static DynamicObject[] LoadSpliteTableLog(Context ctx, string strWhere)
		{
			ICASpliteHistoryTableLogService service = ServiceFactory.GetService<ICASpliteHistoryTableLogService>(ctx);
			try
			{
				return service.LoadSpliteTableLog(ctx, strWhere);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取日志信息
		/// </summary>
		/// <param name="versionId">The version id.</param>
		public static DynamicObject LoadSpliteTableLogByPeriod(Context ctx, int versionId)
		{
            ICASpliteHistoryTableLogService service = ServiceFactory.GetService<ICASpliteHistoryTableLogService>(ctx);
			try
			{
                // The log is looked up by the version id; no period value takes part in the call.
                return service.LoadSpliteTableLogByVersionId(ctx, versionId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 根据拆分状态取日志信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="spliteState"></param>
        /// <returns></returns>
        public static DynamicObject LoadSpliteTableLogByState(Context ctx, SpliteStateEnum spliteState)
        {
            ICASpliteHistoryTableLogService service = ServiceFactory.GetService<ICASpliteHistoryTableLogService>(ctx);
            try
            {
                return service.LoadSpliteTableLogByState(ctx, spliteState);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
	}
}
