using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// Stock index helpers have no catch block, so service exceptions propagate with their original
	/// stack traces.
	/// </summary>
	public static class OutInStockIndexServiceHelper
	{
		/// <summary>
		/// gets the out stock data.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		/// <param name="iAcctgSysId">The i acctg sys id.</param>
		/// <param name="iAcctgOrgId">The i acctg org id.</param>
		/// <param name="strFiter">The string filter.</param>
		/// <returns></returns>
		public static DynamicObjectCollection GetOutInStockIndexData(Context ctx, long iAcctgSysId, long iAcctgOrgId, string strFiter)
		{
			IOutInStockIndexService service = ServiceFactory.GetService<IOutInStockIndexService>(ctx);
			try
			{
				return service.GetOutInStockIndexData(ctx, iAcctgSysId, iAcctgOrgId, strFiter);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Looks up the outbound stock index FID for one accounting system and organization pair.
		/// </summary>
		public static long GetOutStockIndexFid(Context ctx, long iAcctgSysId, long iAcctgOrgId)
		{
			IOutInStockIndexService service = ServiceFactory.GetService<IOutInStockIndexService>(ctx);
			try
			{
				return service.GetOutStockIndexFid(ctx, iAcctgSysId, iAcctgOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取跨账簿出库核算信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="iAcctgId"></param>
		/// <param name="iFYear"></param>
		/// <param name="iFPeriod"></param>
		/// <returns></returns>
		public static long GetOutStockAcctgCheckFid(Context ctx, long iAcctgId, int iFYear, int iFPeriod)
		{
			IOutInStockIndexService service = ServiceFactory.GetService<IOutInStockIndexService>(ctx);
			try
			{
				// Year and period pick the accounting period whose cross-book outbound check is
				// read.
				return service.GetOutStockAcctgCheckFid(ctx, iAcctgId, iFYear, iFPeriod);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取核算ID
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="acctSystemID">账套ID</param>
		/// <param name="acctOrgID">组织ID</param>
		/// <param name="acctPolicyId">会计政策</param>
		/// <param name="year">年</param>
		/// <param name="period">期间</param>
		/// <returns></returns>
		public static long GetAcctgID(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, int year, int period)
		{
			IOutInStockIndexService service = ServiceFactory.GetService<IOutInStockIndexService>(ctx);
			try
			{
				// The accounting ID is resolved from system, organization, policy, year and period
				// together; all five must match.
				return service.GetAcctgID(ctx, acctSystemID, acctOrgID, acctPolicyId, year, period);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取出库核算错误的FID列表
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="acctgIdList"></param>
		/// <returns></returns>
		public static List<long> GetOutStockAcctgErrorFidList(Context ctx, List<long> acctgIdList)
		{
			IOutInStockIndexService service = ServiceFactory.GetService<IOutInStockIndexService>(ctx);
			try
			{
				return service.GetOutStockAcctgErrorFidList(ctx, acctgIdList);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取单据类型Id的值
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="iAcctgSysId">账套ID</param>
		/// <param name="iAcctgOrgId">账簿组织ID</param>
		/// <param name="formId">单据类型基础标识</param>
		/// <param name="billId">单据FID</param>
		/// <returns></returns>
		public static string GetBillTypeIdValue(Context ctx, long iAcctgSysId, long iAcctgOrgId, string formId, string billId)
		{
			IOutInStockIndexService service = ServiceFactory.GetService<IOutInStockIndexService>(ctx);
			try
			{
				// billId is passed as a string, not a numeric FID.
				return service.GetBillTypeIdValue(ctx, iAcctgSysId, iAcctgOrgId, formId, billId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
