/*
 * Forwards voucher queries to the IGlVoucherForCNService that ServiceFactory returns for a
 * context. Each method obtains the service, passes its arguments through unchanged, returns the
 * result, and closes the service in a finally block. The service is therefore closed even if the
 * call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Object;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class GlVoucherForCNServiceHelper
	{
		public static DynamicObjectCollection GetVchOtherSideEntryByID(Context ctx, List<long> lstVoucherID)
		{
			IGlVoucherForCNService service = ServiceFactory.GetService<IGlVoucherForCNService>(ctx);
			try
			{
				return service.GetVchOtherSideEntryByID(ctx, lstVoucherID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static List<DynamicObject> GetVchDataCollection(Context ctx, BalanceQueryObject balanceQueryObject)
		{
			IGlVoucherForCNService service = ServiceFactory.GetService<IGlVoucherForCNService>(ctx);
			try
			{
				return service.GetVchDataCollection(ctx, balanceQueryObject);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// This takes a BalanceQueryObjectByDate in place of the BalanceQueryObject used by
		/// GetVchDataCollection; the call pattern is otherwise identical.
		/// </summary>
		public static List<DynamicObject> GetVchDataCollectionByDate(Context ctx, BalanceQueryObjectByDate balanceQueryObjectByDate)
		{
			IGlVoucherForCNService service = ServiceFactory.GetService<IGlVoucherForCNService>(ctx);
			try
			{
				return service.GetVchDataCollectionByDate(ctx, balanceQueryObjectByDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
