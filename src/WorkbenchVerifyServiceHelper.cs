/*
 * Static wrappers over IWorkbenchVerifyService. Each method resolves a service instance from
 * ServiceFactory with the caller's Context and forwards its arguments. It closes the instance in
 * finally even when the call throws. The two ExecuteWorkbenchVerify overloads differ only by the
 * businessObjectId string passed to the service. ExecuteWorkbenchPrepare, GetTaskProgressValue and
 * DestroyTaskItem all take a computeId string. The helper keeps no state between calls, so the
 * caller must pass the same computeId to link them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.ServiceHelper;

using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Orm;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class WorkbenchVerifyServiceHelper
    {
        /// <summary>
        /// 执行工作台核销
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="workbenchSchemeId">此情况下为场景方案，如：应付核销</param>
        /// <param name="orgId">账簿对应组织</param>
        public static DynamicObject ExecuteWorkbenchVerify(Context ctx, long workbenchSchemeId, long resultId, long orgId, OperateOption option)
        {
            IWorkbenchVerifyService svc = ServiceFactory.GetService<IWorkbenchVerifyService>(ctx);
            try
            {
                return svc.ExecuteWorkbenchVerify(ctx, workbenchSchemeId, resultId, orgId, option);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 执行工作台核销
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="workbenchSchemeId">此情况下为场景方案，如：应付核销</param>
        /// <param name="orgId">账簿对应组织</param>
        public static DynamicObject ExecuteWorkbenchVerify(Context ctx, long workbenchSchemeId, long resultId, long orgId, string businessObjectId, OperateOption option)
        {
            IWorkbenchVerifyService svc = ServiceFactory.GetService<IWorkbenchVerifyService>(ctx);
            try
            {
                // Same as the shorter overload, except that businessObjectId is also forwarded;
                // resultId and option pass through untouched.
                return svc.ExecuteWorkbenchVerify(ctx, workbenchSchemeId, resultId, orgId, businessObjectId, option);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// Returns the string produced by the service; computeId is supplied by the caller rather
        /// than generated here.
        /// </summary>
        public static string ExecuteWorkbenchPrepare(Context ctx, long workbenchSchemeId, long acctgId,long orgId, OperateOption option, string computeId)
        {
            IWorkbenchVerifyService svc = ServiceFactory.GetService<IWorkbenchVerifyService>(ctx);
            try
            {
                return svc.ExecuteWorkbenchPrepare(ctx, workbenchSchemeId, acctgId, orgId, option, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// The return type is fully qualified because no using directive covers
        /// Kingdee.K3.Core.MFG.Common.
        /// </summary>
        public static Kingdee.K3.Core.MFG.Common.TaskProgressItem GetTaskProgressValue(Context ctx, string computeId)
        {
            IWorkbenchVerifyService svc = ServiceFactory.GetService<IWorkbenchVerifyService>(ctx);
            try
            {
                return svc.GetTaskProgressValue(ctx, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        public static bool DestroyTaskItem(Context ctx, string computeId)
        {
            IWorkbenchVerifyService svc = ServiceFactory.GetService<IWorkbenchVerifyService>(ctx);
            try
            {
                // Returns the service's bool unchanged; the helper does not check computeId before
                // the call.
                return svc.DestroyTaskItem(ctx, computeId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

    }
}
