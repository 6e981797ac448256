/*
 * Declares lookups of account ids by book, organisation, account table or scheme, and checks of
 * how accounts are distributed to books. Many queries come in pairs that take the same arguments
 * but return either a string or a List<long> of ids. The bool switches isIncludeForbid,
 * isAllDocState, isCash and isBank recur across members, so one set of choices can be passed to
 * several calls. Every call except none takes the Context first.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.Object.GL;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IAccountFilterService
    {
        /// <summary>
        /// Takes the same parameters as GetAvailableAcctIdByBookId and GetViewableAcctIdByBookId,
        /// but returns a string instead of a list of ids.
        /// </summary>
        string GetAvailableAcctIdTableByBookId(Context ctx, long accountBookId, bool isIncludeForbid, bool isAllDocState, bool isCash, bool isBank);
        List<long> GetAvailableAcctIdByBookId(Context ctx, long accountBookId, bool isIncludeForbid, bool isAllDocState, bool isCash, bool isBank);
        /// <summary>
        /// Shares its three arguments with GetAvailableAcctIdintersection and
        /// GetAvailableAccountUnion. This call and the union return a string, and the intersection
        /// returns a List&lt;long&gt;.
        /// </summary>
        string GetAvailableAcctIdTableIntersection(Context ctx, List<long> orgIds, long acctTableId, bool isIncludeForbid);
        /// <summary>
        /// Four overloads follow. Two take one number string and two take a start and end number,
        /// and the longer form of each pair adds isIncludeForbid and isAllDocState.
        /// </summary>
        List<long> GetAcctIdByAcctNumAndBookId(Context ctx, long lngBookId, string strNumString, int iStartAcctLevel, int iEndAcctLevel, bool bOnlyDetailAcct);
        List<long> GetAcctIdByAcctNumAndBookId(Context ctx, long lngBookId, string strNumString, int iStartAcctLevel, int iEndAcctLevel, bool bOnlyDetailAcct, bool isIncludeForbid, bool isAllDocState);
        List<long> GetAcctIdByAcctNumAndBookId(Context ctx, long lngBookId, string strStartAcctNum, string strEndAcctNum, int iStartAcctLevel, int iEndAcctLevel, bool bOnlyDetailAcct);
        List<long> GetAcctIdByAcctNumAndBookId(Context ctx, long lngBookId, string strStartAcctNum, string strEndAcctNum, int iStartAcctLevel, int iEndAcctLevel, bool bOnlyDetailAcct, bool isIncludeForbid, bool isAllDocState);
        List<long> GetAvailableAcctIdintersection(Context ctx, List<long> orgIds, long acctTableId, bool isIncludeForbid);
        string GetAvailableAccountUnion(Context ctx, List<long> orgIds, long acctTableId, bool isIncludeForbid);
        string GetAvailableAcctBySchemeId(Context ctx, long schemeId, long level, bool isIncludeForbid);
        /// <summary>
        /// The next overload takes a list of node ids in place of one node id.
        /// </summary>
        string GetAvailableAccountTableByNodeId(Context ctx, long schemeId, long nodeId, bool isIncludeForbid);
        string GetAvailableAccountTableByNodeId(Context ctx, long schemeId, List<long> lstNodeIds, bool isIncludeForbid);
        /// <summary>
        /// Gets org ids within one scheme by a single node, by a level, or by a list of nodes.
        /// </summary>
        List<long> GetAccountOrgIdByNodeId(Context ctx, long schemeId, long nodeId);
        List<long> GetAccountOrgIdByLevel(Context ctx, long schemeId, long level);
        List<long> GetAccountOrgId(Context ctx, long schemeId, List<long> lstNodeId);
        AccountFilterObject GetAcctDistributeObject(Context ctx, List<long> lstBookId, long lngTableId, bool bIncludeForbid);
        AccountDistTypeObject GetAcctDistTypeObjectByTableId(Context ctx, long lngTableId);
        Dictionary<long, AcctSourceAimObject> GetAcctSourceAimObject(Context ctx, List<long> lstAcctId, long lngBookId);
        /// <summary>
        /// This call and CheckTemplateBookAcctInfo, CheckActResultAcctInfo and
        /// CustomCheckActResultAcctInfo all return BookAcctDistObject. The last three add a list of
        /// bill numbers, entry ids or setting ids, and the last two take one actBookID instead of a
        /// book list.
        /// </summary>
        BookAcctDistObject CheckBookAcctDistribute(Context ctx, long lngTableId, List<long> lstBookId, List<long> lstAcctId);
        AvailableAcctObject GetAvaiableAccountByAcctOrgId(Context ctx, long lAcctOrgId, long lAcctTable, bool bIncludeForbId);
        Dictionary<long, AccountDistTypeObject> GetAcctDistTypeObjectByBookId(Context ctx, List<long> lstBookId);
        BookAcctDistObject CheckTemplateBookAcctInfo(Context ctx, long lngTableId, List<long> lstBookId, List<long> lstAcctId, List<string> lstAcctMapBillNo);
        BookAcctDistObject CheckActResultAcctInfo(Context ctx, long lngTableId, long actBookID, List<long> lstAcctId, List<string> lstEntryID);
        BookAcctDistObject CustomCheckActResultAcctInfo(Context ctx, long lngTableId, long actBookID, List<long> lstAcctId, List<long> lstAcctSettingID);
        bool IsAcctBookContainContact(Context ctx, long accountBookId);
        /// <summary>
        /// A fifth overload of the number lookup, taking lists of books and orgs rather than one
        /// book id.
        /// </summary>
        List<long> GetAcctIdByAcctNumAndBookId(Context ctx, List<long> lstBookId, List<long> lstOrgIds, string strNumString, int iStartAcctLevel, int iEndAcctLevel, bool bOnlyDetailAcct, bool isIncludeForbid, bool isAllDocState);
        /// <summary>
        /// Takes a list of book ids and returns a DynamicObjectCollection rather than ids.
        /// </summary>
        DynamicObjectCollection GetAvailableAccounts(Context ctx, List<long> lstAccountBookId, bool isIncludeForbid, bool isAllDocState, bool isCash, bool isBank);
        List<long> GetSharedAccounts(Context ctx, AccountDistTypeObject accountDistTypeObject, List<long> lOrgIds, long lAcctTableId, bool isIncludeForbid, bool isDetail);
        List<long> GetViewableAcctIdByBookId(Context ctx, long accountBookId, bool isIncludeForbid, bool isAllDocState, bool isCash, bool isBank);
    }
}
