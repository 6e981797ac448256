/*
 * Declares one void call taking a system id, a source bill, a list of bill ids and a network
 * control switch.
 */
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBuildVoucherAutoService
    {
        void BuildVoucherInfo(Context ctx, string systemId, string sourceBill, List<string> lstBillId, bool isNetControl);
    }
}
