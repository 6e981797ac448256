/*
 * Records close-account and related operation information through ICloseAcctOperInfoService, in
 * single-record and batch forms for two object types. Every method opens the service from
 * ServiceFactory, forwards ctx and its argument, and closes the service in a finally block.
 * Because all four return void, a failure reaches the caller only as an exception, raised after
 * the service has been closed. No state or call order links the methods.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Object;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class CloseAcctOperInfoServiceHelper
    {
        /// <summary>
        /// 记录结账操作的业务信息
        /// </summary>
        /// <param name="ctx">执行上下文</param>
        /// <param name="closeAcctOperObject">操作模型对象</param>
        public static void RecordCloseAcctOperInfo(Context ctx, CloseAcctOperObject closeAcctOperObject)
        {
            // A single CloseAcctOperObject is forwarded as given, and a null object is not
            // rejected here.
            ICloseAcctOperInfoService service = ServiceFactory.GetService<ICloseAcctOperInfoService>(ctx);
            try
            {
                service.RecordCloseAcctOperInfo(ctx, closeAcctOperObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量全量新增操作的业务信息
        /// </summary>
        /// <param name="ctx">执行上下文</param>
        /// <param name="lstCloseAcctOperObject">操作模型对象集合</param>
        public static void BatchRecordCloseAcctOperInfo(Context ctx, List<CloseAcctOperObject> lstCloseAcctOperObject)
        {
            // The whole list goes to the service in one call rather than through a loop over
            // RecordCloseAcctOperInfo, so an exception means the caller cannot tell from here
            // which items were recorded.
            ICloseAcctOperInfoService service = ServiceFactory.GetService<ICloseAcctOperInfoService>(ctx);
            try
            {
                service.BatchRecordCloseAcctOperInfo(ctx, lstCloseAcctOperObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 记录业务操作信息
        /// </summary>
        /// <param name="ctx">执行上下文</param>
        /// <param name="closeOperObject">操作模型对象</param>
        public static void RecordCloseOperInfo(Context ctx, CloseOperObject closeOperObject)
        {
            // This uses the same service as the close-account methods but takes a CloseOperObject,
            // a different type from CloseAcctOperObject.
            ICloseAcctOperInfoService service = ServiceFactory.GetService<ICloseAcctOperInfoService>(ctx);
            try
            {
                service.RecordCloseOperInfo(ctx, closeOperObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量新增业务操作信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstCloseOperObject">操作模型对象集合</param>
        public static void BatchRecordCloseOperInfo(Context ctx, List<CloseOperObject> lstCloseOperObject)
        {
            // This is the batch counterpart of RecordCloseOperInfo, and the list is sent in a
            // single service call.
            ICloseAcctOperInfoService service = ServiceFactory.GetService<ICloseAcctOperInfoService>(ctx);
            try
            {
                service.BatchRecordCloseOperInfo(ctx, lstCloseOperObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
