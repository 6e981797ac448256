/*
 * Declares one void call taking a parameter dictionary, an IOperationResult and a
 * DepositOperaType.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Core.Object;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IDepositLogService
    {
        void DepositSchemeLog(Context ctx, IDictionary<string, object> dctPara, IOperationResult result, DepositOperaType operatype);
    }
}
