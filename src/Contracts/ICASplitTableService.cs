/*
 * Declares lookup, creation, dropping and truncation of target tables, selected by a source table
 * name and a rollup version id. EnableSplitTable takes only the context.
 */
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICASplitTableService
    {
        string GetOrCreateTargetTable(Context ctx, string sourceTableName, long rollupVersionId);
        string GetOnlyTargetTable(Context ctx, string sourceTableName, long rollupVersionId);
        /// <summary>
        /// This overload adds accounting system, org and policy ids ahead of the version id.
        /// </summary>
        string GetOrCreateTargetTable(Context ctx, string sourceTableName, long acctgSysId, long acctgOrgId, long acctgPolicyId, long rollupVersionId);
        bool DropTargetTable(Context ctx, string sourceTableName, long rollupVersionId);
        bool TruncateTargetTable(Context ctx, string sourceTableName, long rollupVersionId);
        bool EnableSplitTable(Context ctx);
    }
}
