/*
 * Declares one void call taking a list of int scheme ids.
 */
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBuildVoucherScheduleService
    {
        void BuildVoucherByScheme(Context ctx, List<int> lstSchemeId);
    }
}
