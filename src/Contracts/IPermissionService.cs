/*
 * Declares the permission checks used by the finance services. Every call takes a Context, a
 * subsystem ID and a business object ID, and then either names a permission item or is fixed to
 * one operation: new, delete, modify, view, commit, audit, unaudit, or a bank or balance action.
 * Overloads that end in one organization ID answer with a bool for that organization. Those that
 * take a list of organizations answer with a list of IDs. Those without an organization answer
 * with the platform's PermissionAuthResult.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Permission;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IPermissionService
    {
        PermissionAuthResult PermissionAuth(Context ctx, string subSystemId, string bussnessObjectId, string permissionItemId);
        /// <summary>
        /// This overload names no permission item and works on a list of organizations, giving a
        /// list of IDs back.
        /// </summary>
        List<long> PermissionAuthExView(Context ctx, string subSystemId, string bussnessObjectId, List<long> orgIdList);
        /// <summary>
        /// PermissionAuthEx is overloaded on its last parameter. A list of organizations gives a
        /// list of IDs, while the single lOrgId on the next line gives a bool.
        /// </summary>
        List<long> PermissionAuthEx(Context ctx, string subSystemId, string bussnessObjectId, string permissionItemId, List<long> orgIdList);
        bool PermissionAuthEx(Context ctx, string subSystemId, string bussnessObjectId, string permissionItemId, long lOrgId);
        bool PermissionAuthExNew(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionAuthExDelete(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionAuthExModify(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionAuthExView(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionAuthExCommit(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionAuthExAudi(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionAuthExUnAudi(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        /// <summary>
        /// The members from here to PermissionAuthUnAudi take no organization and return a
        /// PermissionAuthResult rather than a bool.
        /// </summary>
        PermissionAuthResult PermissionAuthNew(Context ctx, string subSystemId, string bussnessObjectId);
        PermissionAuthResult PermissionAuthDelete(Context ctx, string subSystemId, string bussnessObjectId);
        PermissionAuthResult PermissionAuthModify(Context ctx, string subSystemId, string bussnessObjectId);
        PermissionAuthResult PermissionAuthView(Context ctx, string subSystemId, string bussnessObjectId);
        PermissionAuthResult PermissionAuthCommit(Context ctx, string subSystemId, string bussnessObjectId);
        PermissionAuthResult PermissionAuthAudi(Context ctx, string subSystemId, string bussnessObjectId);
        PermissionAuthResult PermissionAuthUnAudi(Context ctx, string subSystemId, string bussnessObjectId);
        /// <summary>
        /// The bank and balance actions are each asked about one organization at a time and answer
        /// with a bool.
        /// </summary>
        bool PermissionSubMitBank(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionCanceBank(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionDownloadReceipt(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionPrintReceipt(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionQueryBankBalance(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionQueryCashBalance(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        bool PermissionQueryInnerBalance(Context ctx, string subSystemId, string bussnessObjectId, long lOrgId);
        /// <summary>
        /// These four take only the Context and return a string of system IDs, so nothing else
        /// narrows the answer.
        /// </summary>
        string GetHaveMakeVchPermissionSystemID(Context ctx);
        string GetHaveQueryGlVchPermissionSystemID(Context ctx);
        string GetHaveQueryBizVchPermissionSystemID(Context ctx);
        string GetHaveQueryVchBuilRptPermissionSystemID(Context ctx);
    }
}
