/*
 * Forwards a list of IVCostParamsObject to IIVCommonService.GetCostData and returns the list it
 * gives back, closing the service in a finally block whether or not the call throws.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Object.IV;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class IVCommonServiceHelper
	{
		public static List<IVCostParamsObject> GetCostData(Context ctx, List<IVCostParamsObject> param)
		{
			IIVCommonService service = ServiceFactory.GetService<IIVCommonService>(ctx);
			try
			{
				return service.GetCostData(ctx, param);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
