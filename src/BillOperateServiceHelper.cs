/*
 * Submits and audits one bill by forwarding the form id and a single long bill id to
 * IBillOperateService, returning the service's IOperationResult and closing the service in a
 * finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.ServiceHelper;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 定义业务对象服务
    /// </summary>
    public class BillOperateServiceHelper
    {
        /// <summary>
        /// 提交审核单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="billIds"></param>
        /// <returns></returns>
        public static IOperationResult SubmitAduitBill(Context ctx,string formId,long billIds)
        {
            IBillOperateService service = ServiceFactory.GetService<IBillOperateService>(ctx);
            try
            {
                // billIds is a single long here, so one call handles one bill. Failures reported
                // inside the IOperationResult must be checked by the caller.
                return service.SubmitAduitBill(ctx, formId, billIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
