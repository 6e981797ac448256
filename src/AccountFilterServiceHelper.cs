/*
 * Static forwarding layer that lets callers query the account-filter service without handling the
 * service object themselves. The queries cover available accounts, accounting organizations under
 * consolidation-scheme nodes, and book distribution settings. Every public method follows one
 * sequence: it obtains an IAccountFilterService instance from ServiceFactory with the caller's
 * Context, calls the service method of the same name with that Context and its own arguments, and
 * releases the instance in a finally block. The class keeps no fields, so there is no order in
 * which its methods must be called. Results and exceptions come straight from the service.
 */
using System;
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm;

using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.Object.GL;

using Kingdee.K3.FIN.Contracts;


namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// 科目过滤服务
	/// </summary>
    public class AccountFilterServiceHelper
    {
		#region 科目过滤
		/// <summary>
		/// 根据账簿/核算体系获取可用科目（可用科目通过组织的科目表关联分析）表名称
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="AccountBookId">账簿/核算体系</param>
		/// <param name="isIncludeForbid">包括禁用</param>
		/// <param name="isAllDocState"></param>
		/// <param name="isCash"></param>
		/// <param name="isBank"></param>
		/// <returns></returns>
		public static string GetAvailableAcctIdTableByBookId(Context ctx, long AccountBookId,
            Boolean isIncludeForbid = false,
            Boolean isAllDocState = false,
            Boolean isCash = false,
            Boolean isBank = false)
        {
            // A new proxy is requested on every call with the caller's context. The class has no
            // field to hold one, so nothing carries over from one helper call to the next.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Returns a string rather than ids; per the summary it names a table holding the
                // available account ids. Callers that want the ids in memory use
                // GetAvailableAcctIdByBookId with the same flags.
                return proxy.GetAvailableAcctIdTableByBookId(ctx, AccountBookId, isIncludeForbid, isAllDocState, isCash, isBank);
            }
            finally
            {
                // CloseService sits in finally, so the proxy is released whether the service call
                // returns or throws. On success the return value is computed before this runs; on
                // failure the exception propagates after the release.
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据账簿/核算体系获取可用科目（可用科目通过组织的科目表关联分析）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="AccountBookId">账簿/核算体系</param>
        /// <param name="isIncludeForbid">包括禁用</param>
        /// <param name="isAllDocState"></param>
        /// <param name="isCash"></param>
        /// <param name="isBank"></param>
        /// <returns></returns>
        public static List<long> GetAvailableAcctIdByBookId(Context ctx, long AccountBookId,
            Boolean isIncludeForbid = false,
            Boolean isAllDocState = false,
            Boolean isCash = false,
            Boolean isBank = false)
        {
            // All four flags default to false, so a call with only ctx and the book id forwards
            // false, false, false, false.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Keeps the same flag order as the table-name variant: isIncludeForbid,
                // isAllDocState, isCash, isBank. All four are bool, so a positional caller who
                // swaps two still compiles and silently gets a different filter.
                return proxy.GetAvailableAcctIdByBookId(ctx, AccountBookId, isIncludeForbid, isAllDocState, isCash, isBank);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据orgIds的交集取可用科目（可用科目通过组织的科目表关联分析）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds">组织</param>
        /// <returns></returns>
        public static string GetAvailableAcctIdTableIntersection(Context ctx, List<long> orgIds,
            long AcctTableId, Boolean isIncludeForbid = false)
        {
            // AcctTableId has no default while isIncludeForbid does, so callers must always pass
            // the org list and the table id.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The org list is forwarded as given, including null or empty lists; how the
                // intersection treats those cases is up to the service, not this helper.
                return proxy.GetAvailableAcctIdTableIntersection(ctx, orgIds, AcctTableId, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据账簿范围及编码范围，以及明细科目标识获取科目ID，跳级选择
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngBookId">账簿</param>
        /// <param name="strNumString">科目编码，英文逗号有分割</param>
        /// <param name="iStartAcctLevel">开始级次</param>
        /// <param name="iEndAcctLevel">结束级次</param>
        /// <param name="bOnlyDetailAcct">是否只获取明细科目</param>
        /// <returns></returns>
        public static List<long> GetAcctIdByAcctNumAndBookId(Context ctx, 
            long lngBookId, 
            string strNumString, 
            int iStartAcctLevel = 0, 
            int iEndAcctLevel = 0, 
            bool bOnlyDetailAcct = false)
        {
            // Five public overloads share this name, and C# picks one by argument types. A call
            // like (ctx, bookId, "1001,1002") resolves here with both levels 0 and detail-only
            // false. (ctx, bookId, "1001", "1002") cannot match here because the fourth parameter
            // is an int, so it selects the start/end range overload further down.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // strNumString is passed as one comma-separated string and is not split or trimmed
                // here. Zero levels are forwarded as zero; what 0 means for the level range is
                // decided by the service.
                return proxy.GetAcctIdByAcctNumAndBookId(ctx, lngBookId, strNumString, iStartAcctLevel, iEndAcctLevel, bOnlyDetailAcct);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }


        /// <summary>
        /// 根据账簿范围及编码范围，以及明细科目标识获取科目ID，跳级选择
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngBookId">账簿</param>
        /// <param name="strNumString">科目编码，英文逗号有分割</param>
        /// <param name="iStartAcctLevel">开始级次</param>
        /// <param name="iEndAcctLevel">结束级次</param>
        /// <param name="bOnlyDetailAcct">是否只获取明细科目</param>
        /// <param name="isIncludeForbid">包括禁用</param>
        /// <returns></returns>
        public static List<long> GetAcctIdByAcctNumAndBookId(Context ctx,
            long lngBookId,
            string strNumString,
            int iStartAcctLevel,
            int iEndAcctLevel,
            bool bOnlyDetailAcct,
            Boolean isIncludeForbid,
            Boolean isAllDocState)
        {
            // This form has no defaults. It is the only comma-list overload with isIncludeForbid
            // and isAllDocState, so a caller who needs either flag must also spell out both levels
            // and bOnlyDetailAcct.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The two extra flags go after bOnlyDetailAcct, in the same order as this method's
                // parameters.
                return proxy.GetAcctIdByAcctNumAndBookId(ctx, lngBookId, strNumString,
                    iStartAcctLevel, iEndAcctLevel, bOnlyDetailAcct, isIncludeForbid, isAllDocState);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }
        
        /// <summary>
        /// 根据账簿范围及编码范围，以及明细科目标识获取科目ID，跳级选择
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngBookId">账簿</param>
        /// <param name="strStartAcctNum">科目编码开始字串</param>
        /// <param name="strEndAcctNum">科目编码结束字串</param>
        /// <param name="iStartAcctLevel">开始级次</param>
        /// <param name="iEndAcctLevel">结束级次</param>
        /// <param name="bOnlyDetailAcct">是否只获取明细科目</param>
        /// <returns></returns>
        public static List<long> GetAcctIdByAcctNumAndBookId(Context ctx,
            long lngBookId,
            string strStartAcctNum,
            string strEndAcctNum,
            int iStartAcctLevel = 0,
            int iEndAcctLevel = 0,
            bool bOnlyDetailAcct = false)
        {
            // Chosen when two strings follow the book id, giving a start and end account number
            // rather than a list. Levels default to 0 and bOnlyDetailAcct to false, matching the
            // list overload's defaults.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The start and end strings are passed in the order received. This helper does not
                // check that start sorts before end, or that either is non-empty.
                return proxy.GetAcctIdByAcctNumAndBookId(ctx, lngBookId, strStartAcctNum, strEndAcctNum, iStartAcctLevel, iEndAcctLevel, bOnlyDetailAcct);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }


        /// <summary>
        /// 根据账簿范围及编码范围，以及明细科目标识获取科目ID，跳级选择
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngBookId">账簿</param>
        /// <param name="strStartAcctNum">科目编码开始字串</param>
        /// <param name="strEndAcctNum">科目编码结束字串</param>
        /// <param name="iStartAcctLevel">开始级次</param>
        /// <param name="iEndAcctLevel">结束级次</param>
        /// <param name="bOnlyDetailAcct">是否只获取明细科目</param>
        /// <param name="isIncludeForbid">包括禁用</param>
        /// <returns></returns>
        public static List<long> GetAcctIdByAcctNumAndBookId(Context ctx,
            long lngBookId,
            string strStartAcctNum,
            string strEndAcctNum,
            int iStartAcctLevel,
            int iEndAcctLevel,
            bool bOnlyDetailAcct,
            Boolean isIncludeForbid,
            Boolean isAllDocState)
        {
            // Range counterpart of the eight-argument list overload. All nine arguments are
            // required, so adding the forbid or document-state flag means restating the level and
            // detail arguments.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Argument order matches the parameters exactly. Inserting a new parameter here
                // must be mirrored in the service signature, or bool and int arguments may shift
                // without a compile error.
                return proxy.GetAcctIdByAcctNumAndBookId(ctx, lngBookId, strStartAcctNum, strEndAcctNum,
                    iStartAcctLevel, iEndAcctLevel, bOnlyDetailAcct, isIncludeForbid, isAllDocState);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }
        
        /// <summary>
        /// 根据orgIds的交集取可用科目（可用科目通过组织的科目表关联分析）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds">组织</param>
        /// <returns></returns>
        public static List<long> GetAvailableAcctIdintersection(Context ctx, List<long> orgIds,
            long AcctTableId, Boolean isIncludeForbid = false)
        {
            // List-returning twin of GetAvailableAcctIdTableIntersection. It takes the same org
            // list, table id and forbid flag, but returns ids instead of a table name. The
            // lowercase "intersection" in this name also appears in the service method it calls.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The list comes back as the service produced it; this helper does not sort,
                // deduplicate or replace a null result.
                return proxy.GetAvailableAcctIdintersection(ctx, orgIds, AcctTableId, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据orgIds从可用科目取并集AcctId
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds">组织</param>
        /// <returns></returns>
        public static string GetAvailableAccountUnion(Context ctx, List<long> orgIds, long AcctTableId)
        {
            // This overload and the next one differ only in the forbid flag; this one exposes no
            // flag.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Passes a literal false for the forbid flag. A call here is therefore the same as
                // calling the four-argument overload with isIncludeForbid false.
                return proxy.GetAvailableAccountUnion(ctx, orgIds, AcctTableId, false);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据orgIds从可用科目取并集AcctId
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds">组织</param>
        /// <param name="isIncludeForbid">包括禁用</param>
        /// <returns></returns>
        public static string GetAvailableAccountUnion(Context ctx, List<long> orgIds, long AcctTableId, Boolean isIncludeForbid)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Forwards the caller's flag. Together with the overload above, the forbid flag
                // defaults to false without being an optional parameter.
                return proxy.GetAvailableAccountUnion(ctx, orgIds, AcctTableId, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }


        /// <summary>
        /// 根据方案级次获取可用科目（可用科目通过组织的科目表关联分析），并返回科目表名
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SchemeId">方案</param>
        /// <param name="level">科目级次，为1表示合并节点，将合并节点下的核算组织作为科目表过滤科目；级次大于1表示使用科目表级次过滤科目</param>
        /// <returns></returns>
        public static string GetAvailableAcctBySchemeId(Context ctx,
            long SchemeId,
            long level = 1,
            Boolean isIncludeForbid = false)
        {
            // level defaults to 1. Per the parameter doc, 1 filters by the accounting
            // organizations under the consolidation node, and values above 1 filter by
            // account-table level. The value is forwarded without any check for zero or negative
            // input.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetAvailableAcctBySchemeId(ctx, SchemeId, level, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据树形合并方案及层次节点获取账户
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SchemeId"></param>
        /// <param name="NodeId"></param>
        /// <param name="isIncludeForbid"></param>
        /// <returns></returns>
        public static string GetAvailableAccountTableByNodeId(Context ctx,
            long SchemeId,
            long NodeId,
            Boolean isIncludeForbid = false)
        {
            // A single long node id selects this overload. A List<long> selects the next one, so
            // both can be called with the same name.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetAvailableAccountTableByNodeId(ctx, SchemeId, NodeId, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }
        
        /// <summary>
        /// 根据树形合并方案及层次节点获取账户
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SchemeId"></param>
        /// <param name="lstNodeIds"></param>
        public static string GetAvailableAccountTableByNodeId(Context ctx,
            long SchemeId,
            List<long> lstNodeIds,
            Boolean isIncludeForbid = false)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The node list is forwarded whole: no merging, deduplication or empty-list short
                // cut is applied here.
                return proxy.GetAvailableAccountTableByNodeId(ctx, SchemeId, lstNodeIds, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }
        
        /// <summary>
        /// 根据方案节点获取核算组织，返回LIST类型
        /// </summary>
        /// <param name="SchemeId"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static List<long> GetAccountOrgIdByNodeId(Context ctx, long SchemeId, long nodeId)
        {
            // Returns organization ids for one node of a scheme. The list-of-nodes variant is
            // GetAccountOrgId below.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetAccountOrgIdByNodeId(ctx, SchemeId, nodeId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }            
        }

        /// <summary>
        /// 根据方案级次获取核算组织，返回LIST类型
        /// </summary>
        /// <param name="SchemeId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static List<long> GetAccountOrgIdByLevel(Context ctx, long SchemeId, long level = 1)
        {
            // level defaults to 1, the same default GetAvailableAcctBySchemeId uses. Calling both
            // with only a scheme id therefore addresses the same level.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetAccountOrgIdByLevel(ctx, SchemeId, level);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }            
        }

        /// <summary>
        /// 根据方案及节点ID集合，获取节点下核算组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SchemeId"></param>
        /// <param name="lstNodeId"></param>
        /// <returns></returns>
        public static List<long> GetAccountOrgId(Context ctx, long SchemeId, List<long> lstNodeId)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Takes a list of node ids; the result is whatever list the service returns for
                // them, unchanged here.
                return proxy.GetAccountOrgId(ctx, SchemeId, lstNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }  
            
        }

        /// <summary>
        /// 获取考虑分发类型的科目过滤
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstBookId"></param>
        /// <param name="lngTableId"></param>
        /// <param name="bIncludeForbid"></param>
        /// <returns></returns>
        public static AccountFilterObject GetAcctDistributeObject(Context ctx,
            List<long> lstBookId,
            long lngTableId,
            bool bIncludeForbid = false)
        {
            // The forbid flag here is a lowercase bool with default false; unlike other methods it
            // is named bIncludeForbid, but it is passed in the same position after the table id.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetAcctDistributeObject(ctx, lstBookId, lngTableId, bIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }  
        }

        /// <summary>
        /// 根据科目表获取账簿分发类型设置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngTableId"></param>
        /// <returns></returns>
        public static AccountDistTypeObject GetAcctDistTypeObjectByTableId(Context ctx, long lngTableId)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Returns the distribution-type setting for one account table. The by-book variant
                // further down returns a dictionary keyed by book id.
                return proxy.GetAcctDistTypeObjectByTableId(ctx, lngTableId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 获取科目的分发类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAcctId"></param>
        /// <param name="lngBookId"></param>
        /// <returns></returns>
        public static Dictionary<long, AcctSourceAimObject> GetAcctSourceAimObject(Context ctx, 
            List<long> lstAcctId,
            long lngBookId)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The result is keyed by account id (long). Whether every requested id appears as
                // a key is up to the service.
                return proxy.GetAcctSourceAimObject(ctx, lstAcctId, lngBookId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 检查使用分发规则及分发类型验证录入的科目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngTableId"></param>
        /// <param name="lstBookId"></param>
        /// <param name="lstAcctId"></param>
        /// <returns></returns>
        public static BookAcctDistObject CheckBookAcctDistribute(Context ctx, long lngTableId, List<long> lstBookId, List<long> lstAcctId)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Parameter order here is table id, then book ids, then account ids. Callers must
                // not confuse the two List<long> arguments, since swapping them still compiles.
                return proxy.CheckBookAcctDistribute(ctx, lngTableId, lstBookId, lstAcctId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 根据核算组织，取可用科目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lAcctOrgId"></param>
        /// <param name="lAcctTable"></param>
        /// <param name="bIncludeForbId"></param>
        /// <returns></returns>
        public static AvailableAcctObject GetAvaiableAccountByAcctOrgId(Context ctx,
            long lAcctOrgId, 
            long lAcctTable,
            Boolean bIncludeForbId = false)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Returns an AvailableAcctObject for one accounting organization and one account
                // table. The forbid flag defaults to false and is named bIncludeForbId here.
                return proxy.GetAvaiableAccountByAcctOrgId(ctx, lAcctOrgId, lAcctTable, bIncludeForbId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }   
        }

        /// <summary>
        /// 根据LIST账簿获取账簿的分发类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstBookId"></param>
        /// <returns></returns>
        public static Dictionary<long, AccountDistTypeObject> GetAcctDistTypeObjectByBookId(Context ctx, List<long> lstBookId)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Takes several book ids at once and returns their distribution settings keyed by
                // long.
                return proxy.GetAcctDistTypeObjectByBookId(ctx, lstBookId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 检查参考业务系统账簿科目是否有效
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngTableId"></param>
        /// <param name="lstBookId"></param>
        /// <param name="lstAcctId"></param>
        /// <param name="lstAcctMapBillNo"></param>
        /// <returns></returns>
        public static BookAcctDistObject CheckTemplateBookAcctInfo(Context ctx, long lngTableId, 
            List<long> lstBookId,
            List<long> lstAcctId, 
            List<String> lstAcctMapBillNo)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Like CheckBookAcctDistribute but adds a list of strings; the three lists are
                // forwarded as given, and any pairing by position between them is left to the
                // service.
                return proxy.CheckTemplateBookAcctInfo(ctx, lngTableId, lstBookId, lstAcctId, lstAcctMapBillNo);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }            
        }
        /// <summary>
        /// Takes one book id instead of a list, and entry ids as strings.
        /// CustomCheckActResultAcctInfo below takes long setting ids in that position. Both return
        /// a BookAcctDistObject from the service.
        /// </summary>
        public static BookAcctDistObject CheckActResultAcctInfo(Context ctx, long lngTableId,
            long actBookID,
            List<long> lstAcctId,
            List<string> lstEntryID)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The arguments keep this method's order: table, book, accounts, entries.
                return proxy.CheckActResultAcctInfo(ctx, lngTableId, actBookID, lstAcctId, lstEntryID);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }            
        }

        /// <summary>
        /// 自定义会计项目，检查科目的分录是否有效
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lngTableId"></param>
        /// <param name="actBookID"></param>
        /// <param name="lstAcctId"></param>
        /// <param name="lstAcctSettingID"></param>
        /// <returns></returns>
        public static BookAcctDistObject CustomCheckActResultAcctInfo(Context ctx, long lngTableId,
            long actBookID,
            List<long> lstAcctId,
            List<long> lstAcctSettingID)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // The setting ids are longs, which distinguishes this call from
                // CheckActResultAcctInfo at compile time even though both have five parameters.
                return proxy.CustomCheckActResultAcctInfo(ctx, lngTableId, actBookID, lstAcctId, lstAcctSettingID);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 检查账簿是否包括往来账户类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBookId"></param>
        /// <returns></returns>
        public static bool IsAcctBookContainContact(Context ctx, long accountBookId)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Returns the service's bool directly; if the service throws, the exception
                // propagates after the proxy is closed.
                return proxy.IsAcctBookContainContact(ctx, accountBookId);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }            
        }

        /// <summary>
        /// 多账簿，按科目编码，取多组织交集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstBookId"></param>
        /// <param name="lstOrgIds"></param>
        /// <param name="strNumString"></param>
        /// <param name="iStartAcctLevel"></param>
        /// <param name="iEndAcctLevel"></param>
        /// <param name="bOnlyDetailAcct"></param>
        /// <param name="isIncludeForbid"></param>
        /// <param name="isAllDocState"></param>
        /// <returns></returns>
        public static List<long> GetAcctIdByAcctNumAndBookId(Context ctx,
            List<long> lstBookId,
            List<long> lstOrgIds,
            string strNumString,
            int iStartAcctLevel,
            int iEndAcctLevel,
            bool bOnlyDetailAcct,
            Boolean isIncludeForbid,
            Boolean isAllDocState)
        {
            // Two List<long> after the context select this multi-book overload; the first is the
            // book list and the second the organization list. All nine arguments are required. Per
            // its summary it takes the intersection across organizations.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Arguments are forwarded one per line in parameter order, so a change to the
                // service signature lines up visibly here.
                return proxy.GetAcctIdByAcctNumAndBookId(ctx,
                    lstBookId,
                    lstOrgIds,
                    strNumString,
                    iStartAcctLevel,
                    iEndAcctLevel,
                    bOnlyDetailAcct,
                    isIncludeForbid,
                    isAllDocState);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 获取当前用户所在可用科目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAccountBookId"></param>
        /// <param name="isIncludeForbid"></param>
        /// <param name="isAllDocState"></param>
        /// <param name="isCash"></param>
        /// <param name="isBank"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAvailableAccounts(Context ctx,
            List<long> lstAccountBookId,
            Boolean isIncludeForbid = false,
            Boolean isAllDocState = false,
            Boolean isCash = false,
            Boolean isBank = false)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                // Takes a list of books, unlike the single-book id methods above. Returns a
                // DynamicObjectCollection with the four flags in the usual order, each defaulting
                // to false.
                return proxy.GetAvailableAccounts(ctx, lstAccountBookId, isIncludeForbid,
                    isAllDocState,
                    isCash,
                    isBank);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }

        /// <summary>
        /// 获取可用科目列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountDistTypeObject"></param>
        /// <param name="lOrgIds"></param>
        /// <param name="lAcctTableId"></param>
        /// <param name="isIncludeForbid"></param>
        /// <returns></returns>
        public static List<long> GetSharedAccounts(Context ctx,
            AccountDistTypeObject accountDistTypeObject,
            List<long> lOrgIds,
            long lAcctTableId,
            Boolean isIncludeForbid = false,
            Boolean isDetail = false)
        {
            // isDetail defaults to false and is forwarded last, after isIncludeForbid.
            // accountDistTypeObject is typically the result of GetAcctDistTypeObjectByTableId or
            // GetAcctDistTypeObjectByBookId.
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetSharedAccounts(ctx, accountDistTypeObject, lOrgIds, lAcctTableId, isIncludeForbid, isDetail);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }

        }

        /// <summary>
        /// Same parameters and defaults as GetAvailableAcctIdByBookId, but calls the service's
        /// GetViewableAcctIdByBookId.
        /// </summary>
        public static List<long> GetViewableAcctIdByBookId(Context ctx, long AccountBookId, bool isIncludeForbid = false, bool isAllDocState = false, bool isCash = false, bool isBank = false)
        {
            var proxy = ServiceFactory.GetService<IAccountFilterService>(ctx);
            try
            {
                return proxy.GetViewableAcctIdByBookId(ctx, AccountBookId, isIncludeForbid, isAllDocState, isCash, isBank);
            }
            finally
            {
                ServiceFactory.CloseService(proxy);
            }
        }
		#endregion
	}
}
