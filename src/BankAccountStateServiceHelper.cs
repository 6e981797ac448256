/*
 * Forwards a request for accounting serial numbers, keyed by bill id, to IBankAccountStateService
 * and closes the service in a finally block whether or not the call throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class BankAccountStateServiceHelper
    {
        /// <summary>
        /// 根据单据内码获取会计序列号
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">单据类型</param>
        /// <param name="billIds">单据内码</param>
        /// <returns>单据内码+会计序列号</returns>
        public static Dictionary<long, List<string>> GetAccountingSerialNumbers(Context ctx, string formId, List<long> billIds)
        {
            var service = ServiceFactory.GetService<IBankAccountStateService>(ctx);
            try
            {
                // formId and billIds reach the service unchanged, and the dictionary is returned
                // exactly as the service builds it.
                return service.GetAccountingSerialNumbers(ctx, formId, billIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
