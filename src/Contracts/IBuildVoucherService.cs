/*
 * Declares one call that takes a BizVchMakeSchemeInfor and returns a list of IOperationResult.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Core;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBuildVoucherService
    {
        List<IOperationResult> BuildVoucher(Context ctx, BizVchMakeSchemeInfor bizObj);
    }
}
