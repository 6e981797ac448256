/*
 * Static pass-through wrappers for IVouProduceSearchService. Each method resolves a service
 * instance from ServiceFactory with the caller's Context, forwards its arguments unchanged and
 * returns the result as is. It closes the instance in a finally block. The methods share no state
 * and need no call order, and each call gets and releases its own instance. Calling a Check method
 * and then its Get counterpart therefore resolves the service twice. All methods take the same
 * subsystem id, accounting organisation and date range arguments, and none of these is validated
 * here.
 */
using System;
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.ServiceHelper;

using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class VouProduceSearchServiceHelper
    {
        /// <summary>
        /// 获取凭证业务单据生成查询结果
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="strSubSysID">子系统内码</param>
        /// <param name="mainOrgId">核算组织</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns>返回凭证业务单据生成查询结果</returns>
        [Obsolete("作废")]
        public static DynamicObjectCollection GetVouProduceSearchResult(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate, bool blCreateVhcBill)
        {
            // The service is resolved before the try, so if GetService throws, the finally block
            // never calls CloseService on an unassigned variable.
            IVouProduceSearchService svc = ServiceFactory.GetService<IVouProduceSearchService>(ctx);
            try
            {
                // blCreateVhcBill is forwarded like the other arguments, and this obsolete method
                // adds no logic of its own.
                return svc.GetVouProduceSearchResult(ctx, strSubSysID, mainOrgId, startDate, endDate, blCreateVhcBill);
            }
            finally
            {
                // Runs on both a normal return and an exception, so the service is closed even
                // when the call fails; the exception still reaches the caller.
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 检查是否存在未审核凭证
        /// </summary>
        public static bool CheckExistsNoPostedVoucherBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate)
        {
            IVouProduceSearchService svc = ServiceFactory.GetService<IVouProduceSearchService>(ctx);
            try
            {
                // Only a bool comes back from this call, and the helper caches nothing between
                // calls.
                return svc.CheckExistsNoPostedVoucherBill(ctx, strSubSysID, mainOrgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 检查是否存在未生成凭证
        /// </summary>
        public static bool CheckExistsNoGLVchBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate)
        {
            IVouProduceSearchService svc = ServiceFactory.GetService<IVouProduceSearchService>(ctx);
            try
            {
                return svc.CheckExistsNoGLVchBill(ctx, strSubSysID, mainOrgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取未审核的凭证
        /// </summary>
        public static Dictionary<string, HashSet<Tuple<string,string>>> GetNoPostedVoucherBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate)
        {
            IVouProduceSearchService svc = ServiceFactory.GetService<IVouProduceSearchService>(ctx);
            try
            {
                // The dictionary is returned exactly as the service built it, with no copying or
                // filtering here.
                return svc.GetNoPostedVoucherBill(ctx, strSubSysID, mainOrgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取未生成凭证
        /// </summary>
        public static Dictionary<string, HashSet<Tuple<string, string>>> GetNoGLVoucherBill(Context ctx, string strSubSysID, long mainOrgId, DateTime startDate, DateTime endDate)
        {
            IVouProduceSearchService svc = ServiceFactory.GetService<IVouProduceSearchService>(ctx);
            try
            {
                return svc.GetNoGLVoucherBill(ctx, strSubSysID, mainOrgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }


    }
}
