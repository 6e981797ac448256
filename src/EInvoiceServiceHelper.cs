/*
 * Passes e-invoice requests to the IEInvoiceService that ServiceFactory supplies for a context.
 * Each call opens the service and closes it in a finally block, even when the call throws. The
 * methods share no state. Each takes its arguments, hands them to the service method of the same
 * name, and returns whatever that method returns. Several methods take a URL and a JSON string and
 * default the HTTP method text to "POST".
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Object.ER;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// The class is static, so it is used only through its static members and has no instance
	/// state.
	/// </summary>
	public static class EInvoiceServiceHelper
	{
		public static string GetAccessToken(Context ctx, string clientId, string clientSecret)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.GetAccessToken(ctx, clientId, clientSecret);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Here ctx is used only to obtain the service. Unlike the other methods, the service call
		/// itself receives just the URL, the JSON body and the method type.
		/// </summary>
		public static string BuildHttpRequest(Context ctx, string url, string json, string methodType = "POST")
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.BuildHttpRequest(url, json, methodType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static string UpdateInvoiceStatus(Context ctx, string url, string json, string statusFlag, string methodType = "POST")
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.UpdateInvoiceStatus(ctx, url, json, statusFlag, methodType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// This is the only method with no return value. The service is closed once the call
		/// finishes, and any exception still propagates after the close.
		/// </summary>
		public static void UpdateEInvoiceRandomCode(Context ctx, List<InvoiceRandomCode> randomCodeList)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				service.UpdateEInvoiceRandomCode(ctx, randomCodeList);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static DynamicObjectCollection GetExsitEInvoiceList(Context ctx, List<long> id)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.GetExsitEInvoiceList(ctx, id);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static DynamicObjectCollection GetFexpidList(Context ctx, List<long> id)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.GetFexpidList(ctx, id);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// status defaults to an empty string and is forwarded as given, as is methodType.
		/// </summary>
		public static string SubmitExpReimInfo(Context ctx, string url, string json, string status = "", string methodType = "POST")
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.SubmitExpReimInfo(ctx, url, json, status, methodType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The ShowEInvoiceInfo object is passed to the service as is, rather than as a JSON
		/// string.
		/// </summary>
		public static string PostState(Context ctx, ShowEInvoiceInfo invoicelist, string status, string methodType = "POST")
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.PostState(ctx, invoicelist, status, methodType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static List<SubmitReimbInfo> SubmitInfo(Context ctx, List<long> id)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.SubmitInfo(ctx, id);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static DynamicObjectCollection GetEInvoiceForPayBill(Context ctx, List<string> fBillNo)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.GetEInvoiceForPayBill(ctx, fBillNo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Unlike GetAccessToken, this call takes a URL and a token JSON payload rather than a
		/// client ID and secret.
		/// </summary>
		public static string ByCloudPassGetToken(Context ctx, string url, string tokenJson)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.ByCloudPassGetToken(ctx, url, tokenJson);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static string UpdateEInvoiceStatus(Context ctx, string url, string sJson)
		{
			IEInvoiceService service = ServiceFactory.GetService<IEInvoiceService>(ctx);
			try
			{
				return service.UpdateEInvoiceStatus(ctx, url, sJson);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
