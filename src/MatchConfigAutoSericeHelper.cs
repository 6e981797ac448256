/*
 * Forwards match-configuration calls to the IMatchConfigAutoSerice from ServiceFactory. Each
 * method gets the service, passes its arguments through unchanged, and closes it in a finally
 * block whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class MatchConfigAutoSericeHelper
	{
		public static IOperationResult AutoMatchConfigExecute(Context ctx, IBillView billView, DynamicObject matchConfig)
		{
			IMatchConfigAutoSerice service = ServiceFactory.GetService<IMatchConfigAutoSerice>(ctx);
			try
			{
				return service.AutoMatchConfigExecute(ctx, billView, matchConfig);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Both integer IDs are forwarded in the order given, and the bool result comes straight
		/// from the service.
		/// </summary>
		public static bool DeleteFieldConfig(Context ctx, int fieldId, int Fid)
		{
			IMatchConfigAutoSerice service = ServiceFactory.GetService<IMatchConfigAutoSerice>(ctx);
			try
			{
				return service.DeleteFieldConfig(ctx, fieldId, Fid);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
