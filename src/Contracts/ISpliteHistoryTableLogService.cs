/*
 * Declares access to split-table log records as DynamicObjects. They can be loaded by a where
 * string, by a period string or by a SpliteStateEnum state, and a record in progress can be moved
 * to failed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ISpliteHistoryTableLogService
    {
        void InProgressToFail(Context ctx, DynamicObject bill);
        DynamicObject[] LoadSpliteTableLog(Context ctx, string strWhere);
        DynamicObject LoadSpliteTableLogByPeriod(Context ctx, string period);
        DynamicObject LoadSpliteTableLogByState(Context ctx, SpliteStateEnum spliteState);
    }
}
