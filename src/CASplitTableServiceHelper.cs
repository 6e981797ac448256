/*
 * Forwards split-table requests for detail tables to the ICASplitTableService contract. The
 * service can find or create, look up, drop or empty the business table mapped to a source table
 * and version, and it can report whether splitting is enabled. Every method follows the same
 * steps. It obtains a service instance from ServiceFactory with the caller's context, makes one
 * call with the same context and arguments, and closes the instance in a finally block, so it is
 * released whether the call returns or throws. No state is kept between calls, so the methods can
 * be called in any order.
 */
namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 应收应付分表服务辅助类
    /// </summary>
    public class CASplitTableServiceHelper
    {
        /// <summary>
        /// 获取应收应付明细表源表对应的业务表名(没有则创建）
        /// 调用前需要判断是需要分表
        /// 如果成本明细表分表到时候统一到业务对象判断
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="rollupVersionId">版本ID</param>
        public static string GetOrCreateTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long rollupVersionId)
        {
            // The instance is obtained before the try, so only a successfully obtained instance
            // reaches the finally that closes it.
            Kingdee.K3.FIN.Contracts.ICASplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitTableService>(ctx);
            try
            {
                // The return value is evaluated before the finally runs, so the table name is
                // already in hand when the service is closed.
                return service.GetOrCreateTargetTable(ctx, sourceTableName, rollupVersionId);
            }
            finally
            {
                // Runs even when the call throws, so a failing lookup or create does not leave
                // this instance open.
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取明细表明细表源表对应的业务表名(没有则为空）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="rollupVersionId">版本ID</param>
        public static string GetOnlyTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long rollupVersionId)
        {
            Kingdee.K3.FIN.Contracts.ICASplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitTableService>(ctx);
            try
            {
                return service.GetOnlyTargetTable(ctx, sourceTableName, rollupVersionId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取明细表源表对应的业务表名(没有则创建）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgSysId">会计体系ID</param>
        /// <param name="acctgOrgId">会计组织ID</param>
        /// <param name="acctgPolicyId">会计政策</param>
        /// <param name="rollupVersionId">折算方案ID</param>
        public static string GetOrCreateTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgSysId, long acctgOrgId, long acctgPolicyId, long rollupVersionId)
        {
            Kingdee.K3.FIN.Contracts.ICASplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitTableService>(ctx);
            try
            {
                // This overload adds the accounting system, organization and policy IDs to the
                // version. All four are forwarded in the same order as they are declared here.
                return service.GetOrCreateTargetTable(ctx, sourceTableName, acctgSysId,acctgOrgId,acctgPolicyId, rollupVersionId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 销毁对应的业务表（传业务对象传进来的版本过来）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="rollupVersionId">版本ID</param>
        public static bool DropTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long rollupVersionId)
        {
            Kingdee.K3.FIN.Contracts.ICASplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitTableService>(ctx);
            try
            {
                // The boolean comes straight from the service; the helper adds no check or logging
                // of its own.
                return service.DropTargetTable(ctx, sourceTableName, rollupVersionId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清空对应的业务表（传业务对象传进来的版本过来）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="rollupVersionId">版本ID</param>
        public static bool TruncaTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long rollupVersionId)
        {
            Kingdee.K3.FIN.Contracts.ICASplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitTableService>(ctx);
            try
            {
                // Keeps the table but empties it.
                return service.TruncateTargetTable(ctx, sourceTableName, rollupVersionId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否启用明细表的分表支持策略
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static bool EnabledSplitTable(Kingdee.BOS.Context ctx)
        {
            Kingdee.K3.FIN.Contracts.ICASplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICASplitTableService>(ctx);
            try
            {
                // The helper overloads in this class do not consult this flag themselves, so any
                // check before GetOrCreateTargetTable has to be made by the caller through this
                // method.
                return service.EnableSplitTable(ctx);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
    }
}
