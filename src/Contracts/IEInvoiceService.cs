/*
 * Declares token fetching, HTTP requests and status updates for electronic invoices, plus reading
 * and updating invoice records. The request calls take a URL, a JSON string and a method type
 * string, and return a string.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.Object.ER;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IEInvoiceService
    {
        string GetAccessToken(Context ctx, string clientId, string clientSecret);
        /// <summary>
        /// Unlike every other member here, this one takes no Context.
        /// </summary>
        string BuildHttpRequest(string url, string json, string methodType);
        string UpdateInvoiceStatus(Context ctx, string url, string json, string statusFlag, string methodType);
        void UpdateEInvoiceRandomCode(Context ctx, List<InvoiceRandomCode> randomCodeList);
        DynamicObjectCollection GetExsitEInvoiceList(Context ctx, List<long> id);
        DynamicObjectCollection GetFexpidList(Context ctx, List<long> id);
        string SubmitExpReimInfo(Context ctx, string url, string json, string status, string methodType);
        /// <summary>
        /// Takes a ShowEInvoiceInfo rather than a URL and JSON.
        /// </summary>
        string PostState(Context ctx, ShowEInvoiceInfo invoicelist, string status, string methodType);
        List<SubmitReimbInfo> SubmitInfo(Context ctx, List<long> id);
        DynamicObjectCollection GetEInvoiceForPayBill(Context ctx, List<string> fBillNo);
        string ByCloudPassGetToken(Context ctx, string url, string tokenJson);
        string UpdateEInvoiceStatus(Context ctx, string url, string sJson);
    }
}
