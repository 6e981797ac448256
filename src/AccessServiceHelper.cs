/*
 * Gives callers static entry points for permission checks on documents and cash-management
 * actions. Each method opens an IPermissionService through ServiceFactory with the caller's
 * Context, forwards its arguments unchanged, and closes the service in a finally block. No state
 * is kept between calls: every method gets its own service instance, so the methods can be called
 * in any order. Methods that return bool answer one action for one organization ID, methods that
 * return PermissionAuthResult hand back the service's result object, and the two List<long>
 * overloads take organization IDs and return a list from the service. Exceptions from the service
 * reach the caller after the service has been closed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Permission;
using Kingdee.K3.FIN.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// Holds no fields and every member is static, so no instance is ever needed even though the
    /// class itself is not declared static.
    /// </summary>
    public class AccessServiceHelper
    {
        #region 银行账户权限控制
        #region 会计核算体系范围
        /// <summary>
        /// 授权指定会计核算体系及在当前会计核算体系下的权限。
        /// </summary>
        /// <param name="ctx">当前上下文环境<see cref="T:Kingdee.BOS.Context" />对象。</param>
        /// <param name="subSystemId">Dev部署平台-》系统集成-》系统服务-》系统标识。判断是否为主业务组织类型通过此参数区分<see cref="T:System.String" />，如BD。</param>
        /// <param name="bussnessObjectId">权限校验的业务对象标识，可通过平台【实体建模】界面，在实体主界面-》高级-》元数据-》查看业务对象表单相关属性值取得，如BD_OV_Bank_001。<see cref="T:System.String" />。</param>
        /// <param name="permissionItemId">权限校验的业务对象表单功能点标识，可通过平台【权限管理-》权限控制项管理】界面，选择指定实体-》权限控制项-》权限点标识属性取得。如：Kingdee.K3.FIN.CN.App.Core.OV.BankPermissionItemId.QueryInnerBalance.Id。
        /// 类型：<see cref="T:System.String" />。</param>
        /// <returns>权限校验结果对象。
        /// 权限校验结果对象解析：IsHasPermission属性返回为false，则表示当前用户没有当前校验的权限，界面需要做相应处理。</returns>
        public static PermissionAuthResult PermissionAuth(Context ctx, string subSystemId, string bussnessObjectId,
                            string permissionItemId)
        {
            // The service is obtained before the try block, so if GetService itself throws, the
            // finally never runs and CloseService is not reached with an unassigned variable.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // The result object comes straight from the service; this method neither reads nor
                // changes IsHasPermission, so the caller must check it.
                return iSrv.PermissionAuth(ctx, subSystemId, bussnessObjectId, permissionItemId);
            }
            catch (Exception ex)
            {
                // Rethrows whatever the service raised, so a failed check reaches the caller as an
                // exception rather than as a result object.
                throw ex;
            }
            finally
            {
                // Runs on both the return path and the throw path, so the service instance
                // obtained above is released exactly once per call.
                ServiceFactory.CloseService(iSrv);
            }
        }
        #endregion

        #region 指定的单据类型中排除指定授权组织后返回有权限组织ID列表
        /// <summary>
        /// 通过单据类型、单据类型系统标识，  指定组织OrgIdList,返回有权限组织ID列表；如果为空，返回空列表
        /// 
        /// </summary>
        /// <param name="ctx">当前上下文环境<see cref="T:Kingdee.BOS.Context" />对象。</param>
        /// <param name="subSystemId">主业务组织类型。类型：<see cref="T:System.String" />。</param>
        /// <param name="bussnessObjectId">单据类型标识。类型：<see cref="T:System.String" />。</param>
        /// <param name="OrgIdList">组织列表</param>
        /// <returns>有权限组织ID列表</returns>
        public static List<long> PermissionAuthExView(Context ctx, string subSystemId, string bussnessObjectId
            , List<long> OrgIdList)
        {
            // Chosen when the fourth argument is a List<long>; passing a long, or leaving the
            // fourth argument out, selects the bool overload of the same name further down.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // The list reference is handed over as given, and whatever list the service
                // returns is passed back without filtering here.
                return iSrv.PermissionAuthExView(ctx, subSystemId, bussnessObjectId,OrgIdList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        #endregion

        #region 指定的单据类型和指定的权限项中排除指定授权组织后返回有权限组织ID列表
        /// <summary>
        /// 通过单据类型、单据类型系统标识和权限项标识，  指定组织OrgIdList,返回有权限组织ID列表；如果为空，返回空列表
        /// </summary>
        /// <param name="ctx">当前上下文环境<see cref="T:Kingdee.BOS.Context" />对象。</param>
        /// <param name="subSystemId">主业务组织类型。类型：<see cref="T:System.String" />。</param>
        /// <param name="bussnessObjectId">单据类型标识。类型：<see cref="T:System.String" />。</param>
        /// <param name="permissionItemId">权限校验的业务对象表单功能点标识。类型：<see cref="T:System.String" />。</param>
        /// <param name="OrgIdList">组织列表</param>
        /// <returns>有权限组织ID列表</returns>
        public static List<long> PermissionAuthEx(Context ctx, string subSystemId, string bussnessObjectId,
                            string permissionItemId
            , List<long> OrgIdList)
        {
            // This list overload needs all five arguments, so a four-argument call such as
            // PermissionAuthEx(ctx, sub, obj, item) binds to the bool overload below with lOrgId =
            // 0L.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthEx(ctx, subSystemId, bussnessObjectId, permissionItemId,OrgIdList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        #endregion

        // 单据权限控制项
        public static bool PermissionAuthEx(Context ctx, string subSystemId, string bussnessObjectId,
                            string permissionItemId, long lOrgId = 0L)
        {
            // Single-organization form: lOrgId defaults to 0L and is forwarded as is, so leaving
            // it out behaves the same as passing 0.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthEx(ctx, subSystemId, bussnessObjectId, permissionItemId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing here rather than after the return statement matters, because the return
                // expression leaves the try block before any code placed after it could run.
                ServiceFactory.CloseService(iSrv);
            }
        }
        //————单据的新增权限
        public static bool PermissionAuthExNew(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // The new, delete, modify, view, submit, audit and unaudit checks that follow share
            // one shape: the same three identifying arguments plus lOrgId, forwarded to the
            // IPermissionService method of the same name.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExNew(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        //—————单据的删除权限
        public static bool PermissionAuthExDelete(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // The bool comes back from the service untouched; this helper applies no default of
            // its own when the organization ID is 0.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExDelete(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 单据修改权限
        public static bool PermissionAuthExModify(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // Nothing is cached, so calling this twice for the same organization asks the service
            // twice and opens two service instances.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExModify(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }

        /// <summary>
        /// Shares its name with the List&lt;long&gt; overload above, and the argument type decides
        /// which one runs: PermissionAuthExView(ctx, s, b, 101L) returns bool here, while passing
        /// new List&lt;long&gt; { 101 } returns a list.
        /// </summary>
        public static bool PermissionAuthExView(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExView(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }

        // 单据的提交权限
        public static bool PermissionAuthExCommit(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // Submit check; it calls PermissionAuthExCommit on the service, a different service
            // method from the PermissionSubMitBank used in the cash-management region.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExCommit(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 单据的审核权限
        public static bool PermissionAuthExAudi(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // Audit and unaudit are separate calls, so a caller that needs both answers must call
            // both methods.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExAudi(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 单据反审核权限
        public static bool PermissionAuthExUnAudi(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                // 判断单据是否具有相应的权限
                return iSrv.PermissionAuthExUnAudi(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }

        // 通过单据类型、单据类型系统标识，获得包含当前会计核算体系的组织ID列表
        public static PermissionAuthResult PermissionAuthNew(Context ctx, string subSystemId, string bussnessObjectId)
        {
            // Methods from here to PermissionAuthUnAudi take no organization argument and return
            // the service's PermissionAuthResult unchanged, one per action: new, delete, modify,
            // view, submit, audit and unaudit.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthNew(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 通过单据类型、单据类型系统标识，获得包含当前会计核算体系的组织ID列表
        public static PermissionAuthResult PermissionAuthDelete(Context ctx, string subSystemId, string bussnessObjectId)
        {
            // Returns the full result object, whereas PermissionAuthExDelete above takes an
            // organization ID and returns only a bool.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthDelete(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        /// <summary>
        /// Modify counterpart of the result-object checks; like its neighbours it only forwards the
        /// call and closes the service.
        /// </summary>
        public static PermissionAuthResult PermissionAuthModify(Context ctx, string subSystemId, string bussnessObjectId)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthModify(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 通过单据类型、单据类型系统标识，获得包含当前会计核算体系的组织ID列表
        public static PermissionAuthResult PermissionAuthView(Context ctx, string subSystemId, string bussnessObjectId)
        {
            // Result-object form of the view check; PermissionAuthExView has both a bool overload
            // and a list overload that take organization IDs instead.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthView(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 通过单据类型、单据类型系统标识，获得包含当前会计核算体系的组织ID列表
        public static PermissionAuthResult PermissionAuthCommit(Context ctx, string subSystemId, string bussnessObjectId)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthCommit(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 通过单据类型、单据类型系统标识，获得包含当前会计核算体系的组织ID列表
        public static PermissionAuthResult PermissionAuthAudi(Context ctx, string subSystemId, string bussnessObjectId)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthAudi(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 通过单据类型、单据类型系统标识，获得包含当前会计核算体系的组织ID列表
        public static PermissionAuthResult PermissionAuthUnAudi(Context ctx, string subSystemId, string bussnessObjectId)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionAuthUnAudi(ctx, subSystemId, bussnessObjectId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        #endregion

        #region 现金管理权限控制
        // 提交权限
        public static bool PermissionSubMitBank(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // Checks in this region all take lOrgId with a default of 0L and return the service's
            // bool directly; they differ only in which IPermissionService method they call.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionSubMitBank(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        /// <summary>
        /// Each call opens its own service, so checking submit and then cancel for the same
        /// organization costs two GetService and CloseService pairs.
        /// </summary>
        public static bool PermissionCanceBank(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionCanceBank(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        /// <summary>
        /// Receipt download and receipt print are separate calls, so a caller that needs both
        /// answers must call both methods.
        /// </summary>
        public static bool PermissionDownloadReceipt(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionDownloadReceipt(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 权限控制项
        public static bool PermissionPrintReceipt(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // No local fallback value exists: the caller receives either the service's bool or the
            // exception it raised.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionPrintReceipt(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 现金管理银行账户余额查询
        // 银行余额——权限控制项
        public static bool PermissionQueryBankBalance(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // The bank, cash and inner balance queries below are distinct checks; the organization
            // ID is forwarded unchanged to each.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionQueryBankBalance(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 现金余额——权限控制项
        public static bool PermissionQueryCashBalance(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionQueryCashBalance(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        // 内部余额——权限控制项
        public static bool PermissionQueryInnerBalance(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId = 0L)
        {
            // Same forwarding pattern as the other balance checks, calling
            // PermissionQueryInnerBalance on the service.
            var iSrv = ServiceFactory.GetService<IPermissionService>(ctx);
            try
            {
                return iSrv.PermissionQueryInnerBalance(ctx, subSystemId, bussnessObjectId, lOrgId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(iSrv);
            }
        }
        #endregion
    }
}
