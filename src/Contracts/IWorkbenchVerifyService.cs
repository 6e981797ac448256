/*
 * Declares workbench verification by scheme, result and organization, with an overload that adds a
 * business object ID. It follows a task pattern: ExecuteWorkbenchPrepare takes and returns a
 * string, then progress is read and the task destroyed by computeId.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.Common;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IWorkbenchVerifyService
    {
        DynamicObject ExecuteWorkbenchVerify(Context ctx, long workbenchSchemeId, long resultId, long orgId, OperateOption option);
        DynamicObject ExecuteWorkbenchVerify(Context ctx, long workbenchSchemeId, long resultId, long orgId, string businessObjectId, OperateOption option);
        string ExecuteWorkbenchPrepare(Context ctx, long workbenchSchemeId, long acctgId, long orgId, OperateOption option, string computeId);
        TaskProgressItem GetTaskProgressValue(Context ctx, string computeId);
        bool DestroyTaskItem(Context ctx, string computeId);
    }
}
