/*
 * Declares one call that takes and returns lists of IVCostParamsObject.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Core.Object.IV;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IIVCommonService
    {
        List<IVCostParamsObject> GetCostData(Context ctx, List<IVCostParamsObject> param);
    }
}
