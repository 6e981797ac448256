/*
 * Exposes bank-link operations (service URL, account balance query, trade flow download, payment
 * submission and cancellation, and data consistency checks) as static calls. Every method except
 * GetSendSMSForSubmitBank obtains an IWBOpenService proxy for the given Context, forwards its
 * arguments unchanged, and closes the proxy in a finally block even when the call throws.
 * GetSendSMSForSubmitBank instead reads one system parameter directly and turns it into a bool. No
 * state is kept between calls, so they can be made in any order.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.ServiceHelper;
using Kingdee.K3.FIN.Core.Object.WB;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class WBOpenServiceHelper
    {
		/// <summary>
		/// 根据业务规则，得到银企联拼接的URL
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="orgID"></param>
		/// <returns></returns>
		public static string GetEbankServiceURL(Context ctx, long orgID)
		{
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctx);
			try
			{
				return service.GetEbankServiceURL(ctx, orgID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// The dictionary maps string keys to lists of bank account number strings and is forwarded
		/// without checks.
		/// </summary>
		public static List<BalanceQueryResult> QueryBalanceForBankAcct(Context ctxt,
			Dictionary<string, List<string>> lstBankAcctNo)
		{
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.QueryBalanceForBankAcct(ctxt, lstBankAcctNo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static List<DetailTradeResult> DownLoadCashFlow(Context ctxt, TradeDetailParams queryParams)
		{
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.DownLoadCashFlow(ctxt, queryParams);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 提交指令
		/// </summary>
		/// <param name="ctxt"></param>
		/// <param name="sourceFormID"></param>
		/// <param name="dicFidEntrys">内部是付款单Fid和关联付款单分录Id列表</param>
		/// <param name="ConvertRuleKey">转换规则标识</param>
		/// <returns></returns>
		public static IOperationResult SubmitToBankPay(Context ctxt, string sourceFormID, Dictionary<long, List<long>> dicFidEntrys ,string ConvertRuleKey )
		{
			// dicFidEntrys maps each payment bill id to the list of its related entry ids.
			// ConvertRuleKey is passed through unchanged.
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.SubmitToBankPay(ctxt, sourceFormID, dicFidEntrys, ConvertRuleKey);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 取消提交指令
		/// </summary>
		/// <param name="ctxt"></param>
		/// <param name="sourceFormId"></param>
		/// <param name="dicFidEntrys"></param>
		/// <returns></returns>
		public static IOperationResult CancelSubmitToBankPay(Context ctxt, string sourceFormId, Dictionary<long, List<long>> dicFidEntrys )
		{
			// The dictionary has the same shape as in SubmitToBankPay, but no conversion rule key
			// is taken here.
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.CancelSubmitToBankPay(ctxt, sourceFormId, dicFidEntrys);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取【提交同时向客户端发送短信】参数值
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="orgID"></param>
		/// <returns></returns>
		public static bool GetSendSMSForSubmitBank(Context ctx, long orgID)
		{
			// This default is kept when the parameter is not found, so a missing setting reads as
			// false.
			bool hasSend = false;
			// The argument values are passed exactly as written to the system parameter lookup;
			// only orgID comes from the caller.
			object paraObj = SystemParameterServiceHelper.GetParamter(ctx, orgID, 0L, "WB_SystemProfile", "SendSubmitBank", 0L);
			if (paraObj != null)
			{
				// This is an unboxing cast, so a stored true gives true and a stored false gives
				// false. Any non-bool object would throw InvalidCastException rather than fall
				// back to false.
				hasSend = (bool)paraObj;
			}
			return hasSend;
		}

		/// <summary>
		/// 更新付款单状态、日志等
		/// </summary>
		/// <param name="ctxt"></param>
		/// <param name="sourceFormID"></param>
		/// <param name="lstPayEntryIDs"></param>
		/// <param name="opResult"></param>
		public static void SynDataFromBank(Context ctxt, string sourceFormID, List<long> lstPayEntryIDs, IOperationResult opResult)
		{
			// The method returns nothing, and opResult is the caller's own instance handed to the
			// service by reference.
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				service.SynDataFromBank(ctxt, sourceFormID, lstPayEntryIDs, opResult);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 数据是否对应
		/// </summary>
		/// <param name="ctxt"></param>
		/// <param name="tableName"></param>
		/// <returns></returns>
		public static bool BankDataIsFit(Context ctxt, string tableName)
		{
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.BankDataIsFit(ctxt, tableName);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static bool IsDataSame(Context ctxt, string dataBaseType, long dataBaseId)
		{
			// dataBaseType and dataBaseId are forwarded as given, with no checks here.
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.IsDataSame(ctxt, dataBaseType, dataBaseId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 查询银行中的交易明细
		/// </summary>
		/// <param name="ctxt"></param>
		/// <param name="queryParams"></param>
		/// <returns></returns>
		public static List<DetailTradeResult> QueryBankTradeFlow(Context ctxt, TradeDetailParams queryParams)
		{
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.QueryBankTradeFlow(ctxt, queryParams);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static List<DetailTradeResult> DownLoadBankFlowAndGetContactUnit(Context ctxt, TradeDetailParams queryParams, WBAutoConfirmRule confirmRule)
		{
			// This call takes the same TradeDetailParams as DownLoadCashFlow and
			// QueryBankTradeFlow, plus a WBAutoConfirmRule forwarded unchanged.
			IWBOpenService service = ServiceFactory.GetService<IWBOpenService>(ctxt);
			try
			{
				return service.DownLoadBankFlowAndGetContactUnit(ctxt, queryParams, confirmRule);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
