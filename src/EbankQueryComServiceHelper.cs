/*
 * Fetches receipt-file records for a set of IDs through IEbankQueryComService and returns a
 * dictionary from long ID to DynamicObject. The incloudData flag is forwarded as given, and the
 * service is closed in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class EbankQueryComServiceHelper
    {
        public static Dictionary<long, DynamicObject> GetReceiptFiles(Context ctxt, IEnumerable<long> fids, bool incloudData)
        {
            IEbankQueryComService service = ServiceFactory.GetService<IEbankQueryComService>(ctxt);
            try
            {
                // fids is passed on as the same IEnumerable, so this helper never enumerates it
                // itself.
                return service.GetReceiptFiles(ctxt, fids, incloudData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
