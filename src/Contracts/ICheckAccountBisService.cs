/*
 * Declares three calls that each take a TempTableFilter and return a string.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Core.Object;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICheckAccountBisService
    {
        string GetInStockEstimateSumData(Context ctx, TempTableFilter filter);
        string GetARInvoiceCheckData(Context ctx, TempTableFilter filter);
        string GetAPInvoiceCheckData(Context ctx, TempTableFilter filter);
    }
}
