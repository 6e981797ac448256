/*
 * Obtains IIntelligentForecastService for the context and passes the bill view and field name to
 * GetIntelligentForecastSql. It returns the resulting InForQueryObject and closes the service in a
 * finally block, even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.IntForConfig;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class IntelligentForecastServiceHelper
	{
		public static InForQueryObject GetIntelligentForecastSql(Context ctx, IBillView view, string strFCFieldName)
		{
			IIntelligentForecastService service = ServiceFactory.GetService<IIntelligentForecastService>(ctx);
			try
			{
				return service.GetIntelligentForecastSql(ctx, view, strFCFieldName);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
