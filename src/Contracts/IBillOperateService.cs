/*
 * Declares one call taking a form id and a single long named billIds, returning an
 * IOperationResult.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBillOperateService
    {
        IOperationResult SubmitAduitBill(Context ctx, string formId, long billIds);
    }
}
