/*
 * Static gateway to the bill-voucher record service. Each method opens an
 * IRecordBillVchInfoService for the context, forwards its call and closes the service in finally,
 * so no service outlives a call.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// 单据凭证服务辅助类
	/// </summary>
	public class RecordBillVchInfoServiceHelper
	{
        /// <summary>
        /// 刷新单据凭证表/由于修复历史数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bIsRepairData">是否修复历史数据</param>
        /// <returns>刷新成功</returns>
        public static bool UpdateForRecordBillVchInfo(Context ctx, bool bIsRepairData)
        {
            IRecordBillVchInfoService service = ServiceFactory.GetService<IRecordBillVchInfoService>(ctx);
            try
            {
                // bIsRepairData is forwarded unchanged, and the boolean the service returns is the
                // caller's success flag.
                return service.UpdateForRecordBillVchInfo(ctx, bIsRepairData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

		/// <summary>
		/// 是否需要刷新单据凭证记录表
		/// </summary>
		/// <param name="ctx"></param>
		/// <returns></returns>
		public static bool IsNeedRefreshVchInfo(Context ctx)
		{
			IRecordBillVchInfoService service = ServiceFactory.GetService<IRecordBillVchInfoService>(ctx);
			try
			{
				// This only asks whether a refresh is needed; callers can check it before calling
				// UpdateForRecordBillVchInfo, which performs the refresh.
				return service.IsNeedRefreshVchInfo(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 删除凭证时更新由该凭证产生的单据凭证，凭证作废时直接作废
		/// </summary>
		public static void UpdateBizVoucherInvalid(Context ctx, List<long> lstGlVoucherId)
		{
			IRecordBillVchInfoService service = ServiceFactory.GetService<IRecordBillVchInfoService>(ctx);
			try
			{
				// It takes general-ledger voucher ids and returns nothing, so a failure shows only
				// as an exception from the service.
				service.UpdateBizVoucherInvalid(ctx, lstGlVoucherId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
