/*
 * Static helpers that each open an IReceiptBillCommonService for the context, forward one lookup
 * and close the service in finally.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// 票据公共服务辅助类
	/// </summary>
	public class ReceiptBillCommonServiceHelper
	{
		/// <summary>
		/// 根据票据Id查找对应的凭证Id
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="receiptIds">票据Id</param>
		/// <returns></returns>
		public static List<long> GetVoucherIds(Context ctx, List<long> receiptIds)
		{
			IReceiptBillCommonService service = ServiceFactory.GetService<IReceiptBillCommonService>(ctx);
			try
			{
				// The given receipt ids are mapped to voucher ids through the service; the list is
				// passed on without filtering.
				return service.GetVoucherIds(ctx,receiptIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 根据业务信息查询票据Id
		/// </summary>
		public static List<long> GetRecieptIds(Context ctx, List<Tuple<long, long, string>> bizVouchers)
		{
			IReceiptBillCommonService service = ServiceFactory.GetService<IReceiptBillCommonService>(ctx);
			try
			{
				// Each tuple carries two long values and a string describing a business voucher,
				// and the service resolves them to receipt ids.
				return service.GetRecieptIds(ctx, bizVouchers);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
