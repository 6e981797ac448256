/*
 * Wraps an IAuxPropCacheService so callers can enable, disable, check, refresh and read the
 * auxiliary-property cache through static calls. Each method obtains the service from
 * ServiceFactory with ctx, forwards the call, and closes the service in a finally block so it is
 * released on success or exception. Status codes and results come back unchanged, so callers must
 * check the documented int codes themselves. The class is static and holds no state.
 */
using System;
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 定义业务对象服务
    /// </summary>
    public static class AuxPropCacheServiceHelper
    {
        /// <summary>
        /// 获取启用法辅助属性缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>0.成功 1.表不存在 2.触发器不存在</returns>
        public static int EnableAuxPropCache(Context ctx)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                // The 0/1/2 status is returned as an int without conversion. A result of 1 or 2
                // does not throw here, so callers must test for 0.
                return service.EnableAuxPropCache(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 禁用法辅助属性缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void DisEnableAuxPropCache(Context ctx)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                // This method returns void, so success cannot be checked from its result.
                // IsEnableAuxPropCache can be called afterwards to read the current state.
                service.DisEnableAuxPropCache(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否启用法辅助属性缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool IsEnableAuxPropCache(Context ctx)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                return service.IsEnableAuxPropCache(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 全量刷新辅助属性缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>-1:未启用 0:不需要刷新 1:刷新成功</returns>
        public static int UpdateAllAuxPropCacheData(Context ctx)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                // The -1/0/1 result is passed through untouched, so -1 reaches the caller as a
                // plain value, not as an exception.
                return service.UpdateAllAuxPropCacheData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新辅助属性缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>-1:未启用 0:不需要更新 1:更新成功</returns>
        public static int UpdateAuxPropCacheData(Context ctx)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                // This has the same -1/0/1 contract as the full refresh above, but it calls the
                // service's UpdateAuxPropCacheData, not UpdateAllAuxPropCacheData.
                return service.UpdateAuxPropCacheData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取辅助属性缓存表的存储Table
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Tuple<bool, string> GetAuxPropCacheTable(Context ctx)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                // The Tuple<bool, string> comes straight from the service, and this method does
                // not test Item1 before returning Item2.
                return service.GetAuxPropCacheTable(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取明细辅助属性的动态值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="auxFlexIds"></param>
        /// <param name="auxFlexNames"></param>
        /// <param name="columnType"></param>
        /// <returns></returns>
        public static Dictionary<long, DynamicObject> GetAuxPropDetailValue(Context ctx, IList<long> auxFlexIds, List<string> auxFlexNames = null, int columnType = 1)
        {
            IAuxPropCacheService service = ServiceFactory.GetService<IAuxPropCacheService>(ctx);
            try
            {
                // A null auxFlexNames and the default columnType of 1 are forwarded as they are.
                // The helper does not replace null with an empty list.
                return service.GetAuxPropDetailValue(ctx, auxFlexIds, auxFlexNames, columnType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
