/*
 * Forwards each call to the ICNOpenService implementation that ServiceFactory returns for the
 * given context. Every method follows the same sequence. It gets a service for ctx, passes the
 * arguments through unchanged, returns the service's result, and closes the service in a finally
 * block. The close therefore runs whether the call returns or throws. The class holds no state, so
 * calls can be made in any order, and each one requests and closes its own service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.FilterCondition;
using Kingdee.K3.FIN.Core.Object.SC;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// The class has only static methods and no fields, so calls share nothing beyond the context
	/// passed in.
	/// </summary>
	public class CNOpenServiceHelper
	{
		public static IList<InnerAccountParameter> GetEndAmountForInnerAccount(Context ctx, List<InnerAccountParameter> innerAccountParas)
		{
			// The service is obtained before the try block. If GetService itself throws, there is
			// nothing to close and the finally block is never entered.
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetEndAmountForInnerAccount(ctx, innerAccountParas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The optional arguments (currency 0, no settle-type list, empty document status) are
		/// forwarded exactly as given; this helper does not interpret or replace them.
		/// </summary>
		public static DynamicObjectCollection GetBalanceAmount(Context ctx, DateTime endDate, long lOrgID, int iBusinessType, long lCurrencyID = 0L, List<long> settleTypeIDList = null, string strDocumentStatus = "")
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetBalanceAmount(ctx, endDate, lOrgID, iBusinessType, lCurrencyID, settleTypeIDList, strDocumentStatus);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// This has the same shape as GetBalanceAmount, but it takes a sequence of settle-org IDs
		/// instead of one org ID. The sequence is handed to the service without being enumerated
		/// here.
		/// </summary>
		public static DynamicObjectCollection GetBalanceAmountBySettleOrg(Context ctx, DateTime endDate, IEnumerable<long> lSettleOrgIDs, int iBusinessType, long lCurrencyID = 0L, List<long> settleTypeList = null, string strDocumentStatus = "")
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetBalanceAmountBySettleOrg(ctx, endDate, lSettleOrgIDs, iBusinessType, lCurrencyID, settleTypeList, strDocumentStatus);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static DynamicObjectCollection GetBankAccountBalance(Context ctx, long orgID, long bankAccountID)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetBankAccountBalance(ctx, orgID, bankAccountID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The service's string result is returned directly, and any parsing of it is left to the
		/// caller.
		/// </summary>
		public static string GetCashJournalBalance(Context ctx, long[] orgIds, long currencyId, DateTime startDate, DateTime endDate, long acctPolicyId, long acctSystemId)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetCashJournalBalance(ctx, orgIds, currencyId, startDate, endDate, acctPolicyId, acctSystemId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// isGroup defaults to false and is the only argument this method has beyond those of
		/// GetCashJournalBalance.
		/// </summary>
		public static string GetBankJournalBalance(Context ctx, long[] orgIds, long currencyId, DateTime startDate, DateTime endDate, long acctPolicyId, long acctSystemId, bool isGroup = false)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetBankJournalBalance(ctx, orgIds, currencyId, startDate, endDate, acctPolicyId, acctSystemId, isGroup);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static string GetReceivableBillBalance(Context ctx, ReceivableBillBalCondition filterCondition)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetReceivableBillBalance(ctx, filterCondition);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The settlement numbers and the char flag go to the service unchanged, and the bool the
		/// service returns is passed back to the caller.
		/// </summary>
		public static bool SetIsExportReceiveBill(Context ctx, IEnumerable<string> settleNo, char flag)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.SetIsExportReceiveBill(ctx, settleNo, flag);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// filterInfos and the two display switches are passed through, and the list the service
		/// returns is handed back without change.
		/// </summary>
		public static List<DynamicObject> GetBillDataList(Context ctx, Dictionary<string, string> filterInfos, bool isShowStdCurrency, bool isShowBlendDate)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetBillDataList(ctx, filterInfos, isShowStdCurrency, isShowBlendDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static string GetPayBillBalance(Context ctx, PayBillBalCondition filterCondition)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.GetPayBillBalance(ctx, filterCondition);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static IOperationResult DeleteBillJournalByVoucherId(Context ctx, IEnumerable<long> voucherIds)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.DeleteBillJournalByVoucherId(ctx, voucherIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// This differs from DeleteBillJournalByVoucherId only in the isGl argument it forwards.
		/// The IOperationResult from the service is returned unchanged.
		/// </summary>
		public static IOperationResult DeleteBillJournalByVoucherIdNew(Context ctx, IEnumerable<long> voucherIds, bool isGl)
		{
			ICNOpenService service = ServiceFactory.GetService<ICNOpenService>(ctx);
			try
			{
				return service.DeleteBillJournalByVoucherIdNew(ctx, voucherIds, isGl);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
