/*
 * Forwards verification work to IVerificationService. This covers reading credit and debit data
 * for a bill ID, verifying debit items against credit items, and reading verification records as a
 * DataTable or as DynamicObjects. It also covers undoing or running automatic verification for
 * lists of bill IDs. Each method obtains the service from ServiceFactory, calls it once inside
 * try, rethrows from its catch, and closes the service in finally. Because the close happens
 * before any result reaches the caller, every returned object outlives the service instance that
 * produced it.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;
using System;
using System.Collections.Generic;
using System.Data;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class VerificationServiceHelper
    {
        /// <summary>
        /// 获取采用FID方式的贷方核销数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fid">单据Id</param>
        /// <returns>动态对象集合</returns>
        public static DynamicObjectCollection GetCreditDynamicObj(Context ctx, String fid,String paramObjID)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                // fid is one bill ID in string form, while the unverify and auto methods below
                // take lists of IDs.
                return service.GetCreditDynamicObj(ctx, fid, paramObjID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after the return value is taken or after the rethrow, so the service is
                // closed on both paths.
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采用FID方式的借方核销数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fid">单据Id</param>
        /// <returns>动态对象集合</returns>
        public static DynamicObjectCollection GetDebitDynamicObj(Context ctx, String fid, String paramObjID)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                return service.GetDebitDynamicObj(ctx, fid, paramObjID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 核销单据体
        /// </summary>
        public static void VerifyData(Context ctx, Dictionary<string, string> otherParam, IEnumerable<KeyValuePair<int, Dictionary<string, Object>>> debitItems,
            IEnumerable<KeyValuePair<int, Dictionary<string, Object>>> creditItems)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                // The fifth argument is fixed to false, so callers of this helper cannot set it.
                // The debit and credit sequences are forwarded without being enumerated here.
                service.VerifyData(ctx, otherParam, debitItems, creditItems, false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取核销记录数据的内存表
        /// 在查询核销记录的地方直接调用该方法得到内存表，直接绑定内存表到后台库中的vew，效率较高
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="showType">显示类型</param>
        /// <param name="verifyType">核销类型</param>
        /// <param name="filter">过滤条件</param>
        /// <returns>核销记录数据的内存表</returns>
        public static DataTable GetVerifyRecordByDataTable(Context ctx, String showType, String verifyType, String filter)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                // Returns the DataTable built by the service. It is a plain in-memory table and
                // does not depend on this service instance, which the finally closes.
                return service.GetVerifyRecordByDataTable(ctx, showType, verifyType, filter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询核销记录
        /// 得到一个动态对象，对象中包括核销记录数据，下层会话关闭后该动态对象不能再使用
        /// 见GetVerifyRecordByDataTable大效率更好
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="showType">显示类型</param>
        /// <param name="verifyType">核销类型</param>
        /// <param name="filter">过滤条件</param>
        /// <returns>核销记录数据</returns>
        public static DynamicObjectCollection GetVerifyRecordData(Context ctx,String showType,String verifyType, String filter)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                // The finally closes this service right after the return value is taken, so the
                // collection reaches the caller only after that close.
                return service.GetVerifyRecordData(ctx, showType, verifyType, filter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据的ID列表，取消单据的核销
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fids">单据的内码列表</param>
        /// <param name="paramObjID">具体的动态表单的名称,用于获取单据的业务属性</param>
        public static UnVerifyResultAction UnVerifyDataById(Context ctx, List<string> fids, String paramObjID)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                // fids is forwarded as given, so an empty list goes to the service unchanged, and
                // the outcome comes back as an UnVerifyResultAction.
                return service.UnVerifyDataById(ctx, fids, paramObjID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据的ID列表，自动核销单据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fids">单据的内码列表</param>
        /// <param name="paramObjID">具体的动态表单的名称,用于获取单据的业务属性</param>
        /// <param name="targetFormID">目标单的动态表单的名称,用于获取目标单的业务属性</param>
        /// <returns>自动核销后的返回码</returns>
        public static int AutoVerifyData(Context ctx, List<string> fids, String paramObjID, String targetFormID)
        {
            Kingdee.K3.FIN.Contracts.IVerificationService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IVerificationService>(ctx);
            try
            {
                // The int return code is passed through untouched; this helper does not interpret
                // it.
                return service.AutoVerifyData(ctx, fids, paramObjID, targetFormID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
    }
}
