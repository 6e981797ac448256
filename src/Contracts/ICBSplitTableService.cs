/*
 * Declares target-table handling keyed by a source table name and an acctgId, mostly with an isEnd
 * switch. GetOrCreate and GetOnly each have one overload with isEnd and one without it. One
 * GetOrCreate overload takes system, org, policy, year and period instead of acctgId.
 */
using System;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICBSplitTableService
    {
        string GetOrCreateTargetTable(Context ctx, string sourceTableName, long acctgId, bool isEnd);
        string GetOrCreateTargetTable(Context ctx, string sourceTableName, long acctgId);
        string GetOnlyTargetTable(Context ctx, string sourceTableName, long acctgId, bool isEnd);
        string GetOnlyTargetTable(Context ctx, string sourceTableName, long acctgId);
        string GetOrCreateTargetTable(Context ctx, string sourceTableName, long acctgSysId, long acctgOrgId, long acctgPolicyId, int year, int period, bool isEnd);
        /// <summary>
        /// Here isEnd is a nullable bool, so a caller can pass null as well as true or false.
        /// </summary>
        bool DropTargetTable(Context ctx, string sourceTableName, long acctgId, bool? isEnd);
        bool TruncateTargetTable(Context ctx, string sourceTableName, long acctgId, bool? isEnd);
    }
}
