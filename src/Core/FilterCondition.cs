/*
 * Declares the payable and receivable bill balance condition types, both without members.
 */
namespace Kingdee.K3.FIN.Core.FilterCondition
{
    public class PayBillBalCondition
    {
    }

    public class ReceivableBillBalCondition
    {
    }
}
