/*
 * Declares InvoiceRandomCode, ShowEInvoiceInfo and SubmitReimbInfo, none with members.
 */
namespace Kingdee.K3.FIN.Core.Object.ER
{
    public class InvoiceRandomCode
    {
    }

    public class ShowEInvoiceInfo
    {
    }

    public class SubmitReimbInfo
    {
    }
}
