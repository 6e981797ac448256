/*
 * Declares balance and journal queries for cash, bank, receivable and payable data. It also covers
 * bill export flags and deleting journals by voucher id. Some queries return a string and others
 * return DynamicObjectCollection rows.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.FilterCondition;
using Kingdee.K3.FIN.Core.Object.SC;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICNOpenService
    {
        IList<InnerAccountParameter> GetEndAmountForInnerAccount(Context ctx, List<InnerAccountParameter> innerAccountParas);
        /// <summary>
        /// The BySettleOrg form below takes an enumerable of org ids where this call takes one
        /// lOrgID; the other parameters are the same.
        /// </summary>
        DynamicObjectCollection GetBalanceAmount(Context ctx, DateTime endDate, long lOrgID, int iBusinessType, long lCurrencyID, List<long> settleTypeIDList, string strDocumentStatus);
        DynamicObjectCollection GetBalanceAmountBySettleOrg(Context ctx, DateTime endDate, IEnumerable<long> lSettleOrgIDs, int iBusinessType, long lCurrencyID, List<long> settleTypeList, string strDocumentStatus);
        DynamicObjectCollection GetBankAccountBalance(Context ctx, long orgID, long bankAccountID);
        /// <summary>
        /// The bank journal call below takes the same arguments plus isGroup.
        /// </summary>
        string GetCashJournalBalance(Context ctx, long[] orgIds, long currencyId, DateTime startDate, DateTime endDate, long acctPolicyId, long acctSystemId);
        string GetBankJournalBalance(Context ctx, long[] orgIds, long currencyId, DateTime startDate, DateTime endDate, long acctPolicyId, long acctSystemId, bool isGroup);
        string GetReceivableBillBalance(Context ctx, ReceivableBillBalCondition filterCondition);
        /// <summary>
        /// Takes one char flag that applies to all the settlement numbers passed.
        /// </summary>
        bool SetIsExportReceiveBill(Context ctx, IEnumerable<string> settleNo, char flag);
        List<DynamicObject> GetBillDataList(Context ctx, Dictionary<string, string> filterInfos, bool isShowStdCurrency, bool isShowBlendDate);
        string GetPayBillBalance(Context ctx, PayBillBalCondition filterCondition);
        /// <summary>
        /// The New form adds an isGl switch.
        /// </summary>
        IOperationResult DeleteBillJournalByVoucherId(Context ctx, IEnumerable<long> voucherIds);
        IOperationResult DeleteBillJournalByVoucherIdNew(Context ctx, IEnumerable<long> voucherIds, bool isGl);
    }
}
