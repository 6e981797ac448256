/*
 * Fetches the replace temp tables for the given system, organization, policy, year and period by
 * forwarding every argument to IBuildVoucherCBService. It returns the list of string triples
 * unchanged and closes the service in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class BuildVoucherCBServiceHelper
    {
        /// <summary>
        ///  获取存货核算的替换临时表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acntSystemId"></param>
        /// <param name="acntOrgId"></param>
        /// <param name="acntPolicyId"></param>
        /// <param name="selectYear"></param>
        /// <param name="selectPeriod"></param>
        /// <param name="fromId"></param>
        /// <param name="isLinkQuery">是否通过穿透查询访问该接口</param> 
        /// <returns></returns>
        public static List<Tuple<string, string, string>> GetReplaceTempTable(Context ctx,
                                                                                   long acntSystemId,
                                                                                   long acntOrgId,
                                                                                   long acntPolicyId,
                                                                                   int selectYear,
                                                                                   int selectPeriod,
                                                                                   string fromId,
                                                                                   bool isLinkQuery = false,
                                                                                   List<DynamicObject> accountBooks = null,
                                                                                   bool isSelectFEntity = true)
        {
            // The service is obtained before the try, so if GetService itself throws, the finally
            // is never entered and CloseService is not called.
            IBuildVoucherCBService service = ServiceFactory.GetService<IBuildVoucherCBService>(ctx);
            try
            {
                // The optional arguments isLinkQuery (false), accountBooks (null) and
                // isSelectFEntity (true) are always passed explicitly in this order. A caller that
                // omits them sends these values, and a null accountBooks is not replaced here.
                return service.GetReplaceTempTable(ctx, acntSystemId, acntOrgId, acntPolicyId, selectYear, selectPeriod, fromId, isLinkQuery, accountBooks, isSelectFEntity);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
