/*
 * Declares calls to update recorded bill voucher info, with a repair-data flag, to ask whether a
 * refresh is needed, and to mark business vouchers invalid by GL voucher IDs.
 */
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IRecordBillVchInfoService
    {
        bool UpdateForRecordBillVchInfo(Context ctx, bool bIsRepairData);
        bool IsNeedRefreshVchInfo(Context ctx);
        void UpdateBizVoucherInvalid(Context ctx, List<long> lstGlVoucherId);
    }
}
