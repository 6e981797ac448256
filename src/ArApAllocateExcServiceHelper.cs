/*
 * Passes AR/AP exchange-allocation requests through to an IArApAllocateExcService obtained from
 * ServiceFactory. Each static method opens the service, forwards ctx and its arguments unchanged,
 * returns the result or nothing, and closes the service in a finally block. The methods keep no
 * state, and no method here calls another, so each call stands alone. The methods cover reading
 * allocation data, generating a bill, listing bills, deleting bills or contact rows, reading
 * close-account dates, and network-control flags.
 */
using System;
using System.Collections.Generic;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.DynamicForm.PlugIn.Args;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.Parameters;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// The class is not static, but every member is static, so callers use the methods without
    /// creating an instance.
    /// </summary>
    public class ArApAllocateExcServiceHelper
    {
        /// <summary>
        /// 获取分配数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetData(Context ctx, ArApAllocateExParameters para)
        {
            // GetData and GenAllocateExBill take the same ArApAllocateExParameters type. Nothing
            // in this class links the two calls or keeps results between them.
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                return service.GetData(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成汇兑损益分配单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        public static IOperationResult GenAllocateExBill(Context ctx, ArApAllocateExParameters para)
        {

            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                // The IOperationResult is returned unchanged, so callers must inspect it for
                // failures that the service reports without throwing.
                return service.GenAllocateExBill(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取汇兑分配单列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetEndAdExChangeBillList(Context ctx,string fromid)
        {
            // fromid is forwarded as given, and this method does no null or empty check on it.
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                return service.GetEndAdExChangeBillList(ctx, fromid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除临时表数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="allocateContactIds"></param>
        /// <param name="tableName"></param>
        public static void DeleteAllocateContact(Context ctx, List<long> allocateContactIds, string tableName)
        {
            // tableName and the id list go to the service untouched. Because the method returns
            // void, a failure only reaches the caller as an exception, raised after the finally
            // has closed the service.
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                service.DeleteAllocateContact(ctx, allocateContactIds, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取应收应付往来单位最后一次结账日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="sCategory"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetLastestCloseAcctDate(Context ctx, List<long> orgList, string sCategory)
        {
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                // orgList and sCategory are passed through, and the collection comes back as the
                // service builds it, one call for all organizations.
                return service.GetLastestCloseAcctDate(ctx, orgList, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 依据日期范围获取当前的单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="sCategory"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAllocateBillWithDate(Context ctx, long orgId, DateTime beginDate, DateTime endDate, string sCategory)
        {
            // beginDate and endDate are forwarded without checking that beginDate is not after
            // endDate.
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                return service.GetAllocateBillWithDate(ctx, orgId, beginDate, endDate, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  删除分配单整单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="Fid"></param>
        /// <param name="sCategory"></param>
        public static void DeleteAllocateBill(Context ctx, List<long> Fid, string sCategory)
        {
            // Deletes through a single service call for the whole Fid list, not one call per id.
            // Because the method returns void, errors surface only as exceptions.
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                service.DeleteAllocateBill(ctx, Fid, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取分配单网控获取控制信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="settOrgs">待控制核算组织集合</param>
        /// <returns>true-需要控制，false-不需要控制</returns>
        public static Dictionary<long, bool> GetAllocateNetworkControl(Context ctx, List<long> settOrgs, string fromId, string foperationId)
        {
            // fromId and foperationId are forwarded alongside settOrgs even though the summary
            // describes only settOrgs. This method neither adds entries for missing organizations
            // nor removes duplicate ids before the call.
            IArApAllocateExcService service = ServiceFactory.GetService<IArApAllocateExcService>(ctx);
            try
            {
                return service.GetAllocateNetworkControl(ctx, settOrgs, fromId, foperationId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
