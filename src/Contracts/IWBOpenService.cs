/*
 * Declares bank-link operations by organization or bank account. They cover the e-bank service
 * URL, balance queries, downloading and querying trade flows, submitting bank payments and
 * cancelling them, syncing results back for payment entries, and two data consistency checks.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Core.Object.WB;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IWBOpenService
    {
        string GetEbankServiceURL(Context ctx, long orgID);
        /// <summary>
        /// Bank account numbers are grouped under string keys, one list per key.
        /// </summary>
        List<BalanceQueryResult> QueryBalanceForBankAcct(Context ctxt, Dictionary<string, List<string>> lstBankAcctNo);
        List<DetailTradeResult> DownLoadCashFlow(Context ctxt, TradeDetailParams queryParams);
        /// <summary>
        /// Payments are given as bill IDs mapped to their entry IDs. Submit also names a convert
        /// rule key; the cancel call on the next line does not.
        /// </summary>
        IOperationResult SubmitToBankPay(Context ctxt, string sourceFormID, Dictionary<long, List<long>> dicFidEntrys, string convertRuleKey);
        IOperationResult CancelSubmitToBankPay(Context ctxt, string sourceFormId, Dictionary<long, List<long>> dicFidEntrys);
        void SynDataFromBank(Context ctxt, string sourceFormID, List<long> lstPayEntryIDs, IOperationResult opResult);
        bool BankDataIsFit(Context ctxt, string tableName);
        bool IsDataSame(Context ctxt, string dataBaseType, long dataBaseId);
        List<DetailTradeResult> QueryBankTradeFlow(Context ctxt, TradeDetailParams queryParams);
        /// <summary>
        /// This call adds a WBAutoConfirmRule to the trade query parameters, unlike the plain
        /// download and query calls.
        /// </summary>
        List<DetailTradeResult> DownLoadBankFlowAndGetContactUnit(Context ctxt, TradeDetailParams queryParams, WBAutoConfirmRule confirmRule);
    }
}
