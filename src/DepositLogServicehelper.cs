/*
 * Records a deposit-scheme log entry by passing the parameter dictionary, an operation result and
 * a DepositOperaType to IDepositLogService. The service is closed in finally and any exception is
 * rethrown to the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Object;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class DepositLogServicehelper
    {
        public static void DepositSchemeLog(Context ctx, IDictionary<string, object> dctPara, IOperationResult result, DepositOperaType operatype)
        {
            IDepositLogService service = ServiceFactory.GetService<IDepositLogService>(ctx);
            try
            {
                // The operation result is an input here, not an output; the method itself returns
                // nothing.
                service.DepositSchemeLog(ctx, dctPara, result, operatype);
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
