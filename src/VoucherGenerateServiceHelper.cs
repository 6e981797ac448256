/*
 * Starts voucher generation through three contracts. VoucherGenerate builds vouchers from selected
 * books via IBuildVoucherService. BuildVoucherInfo runs automatic generation for listed bills via
 * IBuildVoucherAutoService. BuildVoucherByScheme runs generation for scheme IDs via
 * IBuildVoucherScheduleService. Each method obtains its service from ServiceFactory and closes it
 * in finally.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.ServiceHelper;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 凭证生成类
    /// </summary>
    public class VoucherGenerateServiceHelper
    {
        /// <summary>
        /// 生成凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bookInfoLst">制单方案信息</param>
        public static List<IOperationResult> VoucherGenerate(Context ctx, BizVchMakeSchemeInfor bookInfoLst)
        {
            Kingdee.K3.FIN.Contracts.IBuildVoucherService svc = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IBuildVoucherService>(ctx);
            // A fresh scheme object is built rather than passing bookInfoLst itself, so only the
            // fields set below reach the service.
            Kingdee.K3.FIN.Core.BizVchMakeSchemeInfor bizObj = new Kingdee.K3.FIN.Core.BizVchMakeSchemeInfor();
            try
            {
                // SelectBooks is the only field copied from the caller. A null bookInfoLst throws
                // here, and the finally still closes the service.
                bizObj.SelectBooks = bookInfoLst.SelectBooks;// 获取选中的凭证字
                bizObj.LogType = LogType.NormalVoucherLogType;// 设置日志格式，这里为正常业务单据的
                return svc.BuildVoucher(ctx, bizObj);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(svc);
                
            }
        }

        /// <summary>
        /// 自动生成凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="systemId">系统标识</param>
        /// <param name="sourceBill">单据标识</param>
        /// <param name="lstBillId">单据号字符串列表</param>
        /// <param name="isNetControl">true：网络凭证，false：非网络凭证</param>
        public static void BuildVoucherInfo(Context ctx, string systemId, string sourceBill, List<String> lstBillId, Boolean isNetControl)
        {
            Kingdee.K3.FIN.Contracts.IBuildVoucherAutoService svc = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IBuildVoucherAutoService>(ctx);
            try
            {
                // A void call, so results are not returned to the caller. The bill ID list and
                // flag are forwarded as given.
                svc.BuildVoucherInfo(ctx, systemId, sourceBill, lstBillId, isNetControl);              
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 生成凭证，允许没有制单方案的情况(告警不生成,错误不生成, 仅代表该单据没制单方案)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstSchemeId">制单方案id列表</param>
        public static void BuildVoucherByScheme(Context ctx, List<int> lstSchemeId)
        {
            Kingdee.K3.FIN.Contracts.IBuildVoucherScheduleService svc = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IBuildVoucherScheduleService>(ctx);
            try
            {
                // lstSchemeId is a List<int>, unlike the long IDs used in the other helpers, and
                // is forwarded unchanged.
                svc.BuildVoucherByScheme(ctx, lstSchemeId);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(svc);
            }
        }
    }
}
