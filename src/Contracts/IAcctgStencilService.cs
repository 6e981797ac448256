/*
 * Declares checking, running and tracking of outbound stock accounting, all driven by
 * OutStockAcctgParameters. Progress is read per task through string ids. Running state is checked
 * either by an acctgId or by the five-part key of system, org, policy, year and period.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.Object.Acctg;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IAcctgStencilService
    {
        void OutAcctgCheck(Context ctx, OutStockAcctgParameters acctgParameters);
        /// <summary>
        /// Returns a string, the type of the computeId that GetAnsyProgress and
        /// DeregisterTaskProgress take.
        /// </summary>
        string OutStockAcctg(Context ctx, OutStockAcctgParameters acctgParameters);
        int SumSchedule(Context ctx, List<OutStockAcctgParameters> acctgParameters);
        Dictionary<string, TaskProgressItem> GetScheduleProgress(Context ctx, List<OutStockAcctgParameters> acctgParameters);
        IEnumerable<DynamicObject> GetCalProgressEntity(Context ctx, List<OutStockAcctgParameters> acctgParameters);
        TaskProgressItem GetAnsyProgress(Context ctx, string computeId);
        void DeregisterTaskProgress(Context ctx, string computeId);
        /// <summary>
        /// List form of the call above, for several ids at once.
        /// </summary>
        void DeregisterTaskProgress(Context ctx, List<string> computeIds);
        Hs_OutAcctgTable GetOutAcctgTable(Context ctx, OutStockAcctgParameters acctgParameters);
        bool SeriousErr(Context ctx, OutStockAcctgParameters acctgParameters);
        MaterialCost GetCost(Context ctx, StockDimensionInfo stockDimension, OperateOption option);
        bool CheckOutAcctgErrLog(Context ctx, long acctgId);
        bool CheckIsNowAcctging(Context ctx, long acctgId);
        /// <summary>
        /// Same check keyed by system, org, policy, year and period instead of an acctgId. The
        /// ForBillForm pair adds a form id to each of these two forms.
        /// </summary>
        bool CheckIsNowAcctging(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId, int curYear, int curPeriod);
        bool CheckIsNowAcctgingForBillForm(Context ctx, long acctgId, string billFormId);
        bool CheckIsNowAcctgingForBillForm(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId, int curYear, int curPeriod, string billFormId);
        IEnumerable<DynamicObject> GetCalProgressEntity(Context ctx);
    }
}
