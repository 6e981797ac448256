/*
 * Declares two lookups between receipts and vouchers: from receipt IDs to voucher IDs, and from
 * business-voucher tuples back to receipt IDs.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IReceiptBillCommonService
    {
        List<long> GetVoucherIds(Context ctx, List<long> receiptIds);
        List<long> GetRecieptIds(Context ctx, List<Tuple<long, long, string>> bizVouchers);
    }
}
