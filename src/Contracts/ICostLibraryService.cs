/*
 * Declares cost library parameter reads, price transfer between two acctg ids, and an
 * enable-or-close run tracked as a task.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.Common;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICostLibraryService
    {
        /// <summary>
        /// Each tuple holds three longs and three ints.
        /// </summary>
        List<Tuple<long, long, long, int, int, int>> GetAllCostLibraryPara(Context ctx);
        Dictionary<long, int> GetPeriodCountDic(Context ctx);
        void TransferCostLibraryPrice(Context ctx, long fromAcctgId, long toAcctgId);
        /// <summary>
        /// Returns a string, the type that GetTaskProgressValue and DestroyTaskItem take as
        /// computeId. The enable switch picks enabling or closing.
        /// </summary>
        string EnableOrClosePrepare(Context ctx, List<Tuple<long, int>> startDimensionList, bool enable);
        TaskProgressItem GetTaskProgressValue(Context ctx, string computeId);
        bool DestroyTaskItem(Context ctx, string computeId);
        int GetCanEnableCostLibraryParm(Context ctx);
        int GetCanQueryCostLibraryOrg(Context ctx);
    }
}
