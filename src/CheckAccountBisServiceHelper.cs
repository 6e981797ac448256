/*
 * Forwards three check-data requests, for in-stock estimates and receivable and payable invoices,
 * to ICheckAccountBisService. Each one takes a TempTableFilter and returns the service's string
 * unchanged. Each method opens and closes its own service in a finally block, and none depends on
 * another having run.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Core.Object;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.ServiceHelper;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 定义业务对象服务
    /// </summary>
	public class CheckAccountBisServiceHelper
	{
        /// <summary>
        /// The filter object is passed by reference and is not copied or checked before the call.
        /// </summary>
        public static string GetInStockEstimateSumData(Context ctx, TempTableFilter filter)
        {
            ICheckAccountBisService service = ServiceFactory.GetService<ICheckAccountBisService>(ctx);
            try
            {
                return service.GetInStockEstimateSumData(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This has the same pattern as the method above. Only the service method differs, so the
        /// filter fields it reads are set by the service, not by this helper.
        /// </summary>
        public static string GetARInvoiceCheckData(Context ctx, TempTableFilter filter)
        {
            ICheckAccountBisService service = ServiceFactory.GetService<ICheckAccountBisService>(ctx);
            try
            {
                return service.GetARInvoiceCheckData(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This mirrors GetARInvoiceCheckData, with the call routed to the service's AP variant
        /// instead.
        /// </summary>
        public static string GetAPInvoiceCheckData(Context ctx, TempTableFilter filter)
        {
            ICheckAccountBisService service = ServiceFactory.GetService<ICheckAccountBisService>(ctx);
            try
            {
                return service.GetAPInvoiceCheckData(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
	}
}
