/*
 * Exposes the purchase-cost-detail update as a static call. It opens an IPurchaseCostDetailService
 * for the context, forwards the payable ids and returns the service's IOperationResult, closing
 * the service in finally even if the update throws.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// 采购成本明细服务帮助类
	/// </summary>
	public class PurchaseCostDetailServiceHelper
	{
		/// <summary>
		/// 更新采购成本明细
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstPayAbleId">应付单Id集合</param>
		/// <returns>更新结果</returns>
		public static IOperationResult UpdatePurchaseCostDetail(Context ctx, List<Int64> lstPayAbleId)
		{
			IPurchaseCostDetailService service = ServiceFactory.GetService<IPurchaseCostDetailService>(ctx);
			try
			{
				return service.UpdatePurchaseCostDetail(ctx, lstPayAbleId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
