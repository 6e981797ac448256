/*
 * Forwards one query to ISupplierService: supplier IDs for a user ID and a list of
 * using-organization IDs. The service is opened before the call and closed after it.
 */
using Kingdee.BOS;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class SupplierServiceHelper
    {
        /// <summary>
        /// 根据UserId和申请方组织约束获取供应商id数组
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户id</param>
        /// <returns>供应商id数组</returns>
        public static List<Int64> GetSupplierIdsByUserIdAndOrgIds(Context ctx, Int64 userId, List<Int64> useOrgIds)
        {
            Kingdee.K3.FIN.Contracts.ISupplierService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ISupplierService>(ctx);
            try
            {
                return service.GetSupplierIdsByUserIdAndOrgIds(ctx, userId, useOrgIds);
            }
            catch
            {
                // A bare throw rethrows the caught exception with its stack trace intact; the
                // finally then closes the service.
                throw;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

    }
}
