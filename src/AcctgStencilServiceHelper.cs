/*
 * Static forwarding layer over IAcctgStencilService for outbound-stock accounting. It covers the
 * pre-check, the accounting run, progress queries and deregistration, error checks and cost
 * lookup. Each method requests a service instance from ServiceFactory with the caller's Context,
 * forwards its arguments in order, and closes the instance in finally, so the instance is released
 * even when the call throws. The class holds no state; any sequence of check, run, poll and
 * deregister is left to the caller and the service.
 */
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm;

using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.Object;
using Kingdee.K3.FIN.Core.Object.Acctg;
using Kingdee.K3.FIN.Contracts;

using Kingdee.K3.Core.MFG.Common;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 核算服务
    /// </summary>
    public class AcctgStencilServiceHelper
    {
        #region IAcctgStencilService
        /// <summary>
        /// 出库核算预检查
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgParameters"></param>
        public static void OutAcctgCheck(Context ctx, OutStockAcctgParameters acctgParameters)
        {
            // Returns nothing, so a failed check can reach the caller only as an exception, which
            // passes through after the proxy is closed.
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                proxy.OutAcctgCheck(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 出库核算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgParameters"></param>
        public static string OutStockAcctg(Context ctx, OutStockAcctgParameters acctgParameters)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Uses the same OutStockAcctgParameters type as OutAcctgCheck; calling the check
                // first is up to the caller, since this method does not do it.
                return proxy.OutStockAcctg(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 计算进度
        /// </summary>
        ///<param name="ctx"></param>
        /// <param name="acctgParameters"></param>
        public static int SumSchedule(Context ctx, List<OutStockAcctgParameters> acctgParameters)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Takes a list of parameter sets and returns a single int from the service.
                return proxy.SumSchedule(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 获取成本计算/核算执行进度条进度
        /// </summary>
        ///<param name="ctx">上下文</param>
        /// <param name="acctgParameters"></param>
        /// <returns>进度参数类</returns>
        public static Dictionary<string, TaskProgressItem> GetScheduleProgress(Context ctx, List<OutStockAcctgParameters> acctgParameters)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Returns progress items keyed by string. The single-task query is
                // GetAnsyProgress, which takes one computeId.
                return proxy.GetScheduleProgress(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据多个核算参数获取核算进度动态对象集合
        /// </summary>
        ///<param name="ctx"></param>
        /// <param name="acctgParameters"></param>
        public static IEnumerable<DynamicObject> GetCalProgressEntity(Context ctx, List<OutStockAcctgParameters> acctgParameters)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Overload taking a parameter list; the parameterless overload near the end of the
                // class calls the service's other GetCalProgressEntity.
                return proxy.GetCalProgressEntity(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 获取异步任务的进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="computeId">限定范围ID</param>
        /// <returns></returns>
        public static TaskProgressItem GetAnsyProgress(Context ctx, string computeId)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // computeId is passed through as a string without any null or empty check here.
                return proxy.GetAnsyProgress(ctx, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 注销进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="computeId"></param>
        public static void DeregisterTaskProgress(Context ctx, string computeId)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // A single computeId selects this overload; a List<string> selects the next one.
                // Both return nothing.
                proxy.DeregisterTaskProgress(ctx, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 注销进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="computeIds"></param>
        public static void DeregisterTaskProgress(Context ctx, List<string> computeIds)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // The whole list is handed to the service in one call rather than looped here, so
                // only one proxy is opened for all ids.
                proxy.DeregisterTaskProgress(ctx, computeIds);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        ///获取出库核算过程表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgParameters"></param>
        /// <returns></returns>
        public static Hs_OutAcctgTable GetOutAcctgTable(Context ctx, OutStockAcctgParameters acctgParameters)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Returns the Hs_OutAcctgTable built by the service for one parameter set.
                return proxy.GetOutAcctgTable(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        ///  <summary>
        /// 是否存在严重错误，严重错误列表
        ///  </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgParameters"></param>
        /// <returns></returns>
        public static bool SeriousErr(Context ctx, OutStockAcctgParameters acctgParameters)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Returns the service's bool unchanged.
                return proxy.SeriousErr(ctx, acctgParameters);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 合计计算得到材料成本对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="stockDimension"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static MaterialCost GetCost(Context ctx, StockDimensionInfo stockDimension, OperateOption option)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Takes a stock dimension and an OperateOption instead of accounting parameters,
                // and returns a MaterialCost.
                return proxy.GetCost(ctx, stockDimension, option);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 检测核算单中是否存在出库核算失败记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgId"></param>
        /// <returns></returns>
        public static bool CheckOutAcctgErrLog(Context ctx, long acctgId)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Identifies the accounting record by a single long acctgId.
                return proxy.CheckOutAcctgErrLog(ctx, acctgId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 校验当前核算单是否还在正常核算中
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgId"></param>
        public static bool CheckIsNowAcctging(Context ctx, long acctgId)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Overload keyed by acctgId; the next overload identifies the run by system,
                // organization, policy, year and period instead.
                return proxy.CheckIsNowAcctging(ctx, acctgId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// Same check as the acctgId overload, but the run is named by accounting system,
        /// organization, policy, year and period, all forwarded in that order.
        /// </summary>
        public static bool CheckIsNowAcctging(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId,
            int curYear, int curPeriod)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                return proxy.CheckIsNowAcctging(ctx, acctSystemId, acctOrgId,acctPolicyId, curYear, curPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 校验当前核算单是否还在正常核算中--按单据使用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgId"></param>
        public static bool CheckIsNowAcctgingForBillForm(Context ctx, long acctgId, string billFormId)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Adds a bill form id to the acctgId check; per the summary this variant is used
                // per document type.
                return proxy.CheckIsNowAcctgingForBillForm(ctx, acctgId, billFormId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// Combines the explicit system/org/policy/year/period key with billFormId, which is passed
        /// last.
        /// </summary>
        public static bool CheckIsNowAcctgingForBillForm(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId,
            int curYear, int curPeriod, string billFormId)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                return proxy.CheckIsNowAcctgingForBillForm(ctx, acctSystemId, acctOrgId, acctPolicyId, curYear, curPeriod, billFormId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 获取核算进度动态对象集合
        /// </summary>
        ///<param name="ctx"></param>
        public static IEnumerable<DynamicObject> GetCalProgressEntity(Context ctx)
        {
            var proxy = ServiceFactory.GetService<IAcctgStencilService>(ctx);
            try
            {
                // Parameterless overload: only the context is forwarded, with no parameter list to
                // narrow the result.
                return proxy.GetCalProgressEntity(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        #endregion
    }
}
