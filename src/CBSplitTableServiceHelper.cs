/*
 * Forwards period-based split-table requests to ICBSplitTableService. The requests find or create,
 * look up, drop and empty the business table mapped to a source table, keyed by an accounting ID
 * and, in some overloads, an end-of-period flag or a year and period. The overloads without isEnd
 * call separate service overloads rather than filling in a value here. Drop and Truncate take a
 * nullable isEnd that is forwarded as null when omitted. EnabledSplitTable alone asks a different
 * contract, IPartionTableService. Every method obtains its service from ServiceFactory, makes one
 * call and closes the service in a finally block.
 */
using System;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 总账会计分期分表服务辅助类
    /// </summary>
    public class CBSplitTableServiceHelper
    {
        /// <summary>
        /// 获取总账凭证源表对应的业务表名(没有则创建）
        /// 调用前需要判断是需要分表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgId">核算体系ID</param>
        /// <param name="isEnd">是否期末结转表</param>
        public static string GetOrCreateTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgId, bool isEnd)
        {
            // A new service instance is taken for each call with the caller's context; nothing is
            // cached on this class.
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                // isEnd is forwarded unchanged. The overload below forwards no flag at all rather
                // than passing false.
                return service.GetOrCreateTargetTable(ctx, sourceTableName, acctgId, isEnd);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取总账凭证源表对应的业务表名(没有则创建）
        /// 注意：非期末结转表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgId">核算体系ID</param>
        public static string GetOrCreateTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgId)
        {
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                // No isEnd argument is sent, so the choice of table is left to this service
                // overload instead of being fixed here.
                return service.GetOrCreateTargetTable(ctx, sourceTableName, acctgId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取总账凭证源表对应的业务表名(没有则返回空）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgId">核算体系ID</param>
        /// <param name="isEnd">是否期末结转表</param>
        public static string GetOnlyTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgId, bool isEnd)
        {
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                // Takes the same keys as the four-argument create overload but calls the
                // lookup-only service method. It suits callers that must not create a table as a
                // side effect.
                return service.GetOnlyTargetTable(ctx, sourceTableName, acctgId, isEnd);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取总账凭证源表对应的业务表名(没有则返回空）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgId">核算体系ID</param>
        public static string GetOnlyTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgId)
        {
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                return service.GetOnlyTargetTable(ctx, sourceTableName, acctgId);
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
        /// <param name="year">年</param>
        /// <param name="period">期</param>
        /// <param name="isEnd">是否期末结转表</param>
        public static string GetOrCreateTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgSysId, long acctgOrgId, long acctgPolicyId, int year, int period, bool isEnd)
        {
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                // year and period are plain ints with no range check in this helper, so any value,
                // zero or negative included, is passed on.
                return service.GetOrCreateTargetTable(ctx, sourceTableName, acctgSysId, acctgOrgId, acctgPolicyId, year, period,isEnd);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 销毁对应的业务表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgId">核算体系ID</param>
        /// <param name="isEnd">是否期末结转表</param>
        public static bool DropTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgId, System.Nullable<bool> isEnd = null)
        {
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                // When isEnd is omitted, null reaches the service, which is a different argument
                // from false. The bool-only overloads above cannot express this third state.
                return service.DropTargetTable(ctx, sourceTableName, acctgId, isEnd);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清空对应的业务表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceTableName">源表名</param>
        /// <param name="acctgId">核算体系ID</param>
        /// <param name="isEnd">是否期末结转表</param>
        public static bool TruncaTargetTable(Kingdee.BOS.Context ctx, string sourceTableName, long acctgId, System.Nullable<bool> isEnd = null)
        {
            Kingdee.K3.FIN.Contracts.ICBSplitTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.ICBSplitTableService>(ctx);
            try
            {
                // Handles the nullable isEnd the same way as DropTargetTable, but calls
                // TruncateTargetTable.
                return service.TruncateTargetTable(ctx, sourceTableName, acctgId, isEnd);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否启用单据的分表支持策略
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static bool EnabledSplitTable(Kingdee.BOS.Context ctx)
        {
            // Resolves IPartionTableService, not ICBSplitTableService, so this answer comes from a
            // different contract than the table methods in this class.
            Kingdee.K3.FIN.Contracts.IPartionTableService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IPartionTableService>(ctx);
            try
            {
                return service.EnabledSplitTable(ctx);
            }
            finally
            {
                // Closes the IPartionTableService instance in the same way the other methods close
                // theirs.
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
    }
}
