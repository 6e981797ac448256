/*
 * Evaluates an expression string through ICalculateService and returns the double result, closing
 * the service in a finally block after the call returns or throws.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.ServiceHelper;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class CalculateServiceHelper
	{
		public static double Calculate(Context ctx, string strExpress, bool checkConst = false)
		{
            var service = ServiceFactory.GetService<ICalculateService>(ctx);
            try
            {
                // Only strExpress and checkConst reach the service; ctx is used solely to obtain
                // it.
                return service.Calculate(strExpress, checkConst);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
	}
}
