/*
 * Gets bill numbers for an array of data objects of one form by forwarding them to ICallService,
 * returning the list unchanged and closing the service in a finally block.
 */
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class CallServiceHelper
    {
        /// <summary>
        /// 取单据编号
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="objs"></param>
        /// <param name="sFormID"></param>
        /// <returns></returns>
        public static List<BillNoInfo> GetBillNo(Context ctx, DynamicObject[] objs, string sFormID)
        {
            ICallService service = ServiceFactory.GetService<ICallService>(ctx);
            try
            {
                // The whole objs array goes to the service in one call, and sFormID applies to
                // every object in it.
                return service.GetBillNo(ctx, objs, sFormID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
