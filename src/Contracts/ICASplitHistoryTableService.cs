/*
 * Declares a prepare call that returns a string, plus progress lookup and task disposal keyed by a
 * string computeId.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.Common;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICASplitHistoryTableService
    {
        TaskProgressItem GetTaskProgressValue(Context ctx, string computeId);
        string SplitePrepare(Context ctx, OperateOption option);
        bool DestroyTaskItem(Context ctx, string computeId);
    }
}
