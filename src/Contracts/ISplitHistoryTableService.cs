/*
 * Declares history-table splitting as a task. SplitePrepare returns a string, and progress and
 * teardown are then asked for by a computeId string. The other calls give the already-split period
 * pair, the default year-periods and a cover-mode check against an end period, and unlock
 * accounting.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.Common;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ISplitHistoryTableService
    {
        TaskProgressItem GetTaskProgressValue(Context ctx, string computeId);
        string SplitePrepare(Context ctx, OperateOption option);
        bool DestroyTaskItem(Context ctx, string computeId);
        Tuple<int, int> GetAlreadySplitPeriod(Context ctx);
        void UnlockAccounting(Context ctx);
        bool CheckIsCoverMode(Context ctx, int endPeriod);
        DynamicObjectCollection GetDefaultYearPeriod(Context ctx);
    }
}
