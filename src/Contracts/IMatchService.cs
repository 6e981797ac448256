/*
 * Declares configuration, data loading, matching, unmatching and task tracking for matching runs,
 * most of them driven by MatchParameters. Generic calls store and read typed objects under a
 * string key. Match results come back as an IOperationResult or a string. Several network control
 * variants return maps from settlement org id to bool.
 */
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Computing;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.Match;
using Kingdee.K3.FIN.Core.Match.Object;
using Kingdee.K3.FIN.Core.Parameters;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IMatchService
    {
        MatchFieldConfig[] GetMatchFieldConfigs(Context ctx, string fiter);
        MatchTypeConfig[] GetMatchTypeConfigs(Context ctx, string fiter);
        /// <summary>
        /// The three generic calls share type T. SaveObjectXml writes a dictionary of T under a
        /// key, GetObjectXml returns MatchObjecTask&lt;T&gt; items for a key, and UpdateObjectXml
        /// takes those items back.
        /// </summary>
        void SaveObjectXml<T>(Context ctx, string key, Dictionary<string, T> values);
        void UpdateObjectXml<T>(Context ctx, MatchObjecTask<T>[] values);
        MatchObjecTask<T>[] GetObjectXml<T>(Context ctx, string key);
        string Match(Context ctx, MatchParameters para);
        DynamicObjectCollection GetMatchData(Context ctx, string ids, string tablename);
        DynamicObjectCollection GetSystemprofile(Context ctx, string systemKey);
        IOperationResult UnMatch(Context ctx, MatchParameters para);
        /// <summary>
        /// The next overload adds a useBackApp switch. GetSimplifyTask returns a
        /// SimplifySimpleComputeTask for the same kind of string id.
        /// </summary>
        SimpleComputeTask GetTask(Context ctx, string taskId);
        SimpleComputeTask GetTask(Context ctx, string taskId, bool useBackApp);
        SimplifySimpleComputeTask GetSimplifyTask(Context ctx, string taskId);
        MatchObjecTask<List<MatchBillSelect>> GetDebtLossMatchBillConfig(Context ctx, MatchParameters para);
        MatchObjecTask<List<MatchBillSelect>> GetMatchBillConfig(Context ctx, MatchParameters para);
        void SaveMatchBillConfig(Context ctx, MatchObjecTask<List<MatchBillSelect>>[] values);
        /// <summary>
        /// Fills outCacheTable through an out parameter while also taking a tempTable dictionary of
        /// the same int-to-string type.
        /// </summary>
        Dictionary<long, MatchBillData> GetBillData(Context ctx, MatchParameters para, FilterParameter custerFilter, out Dictionary<int, string> outCacheTable, Dictionary<int, string> tempTable);
        /// <summary>
        /// Takes a list of the dictionaries that GetBillData returns, together with a tempTable
        /// map.
        /// </summary>
        IOperationResult SpecialMatch(Context ctx, MatchParameters para, List<Dictionary<long, MatchBillData>> schemeMatchDatas, Dictionary<int, string> tempTable);
        /// <summary>
        /// QuickMatch and QuickMatchForBill take lists of string-keyed DynamicObjectCollection
        /// maps, the type GetQuickBillData returns.
        /// </summary>
        IOperationResult QuickMatch(Context ctx, MatchParameters para, List<Dictionary<string, DynamicObjectCollection>> schemeMatchDatas);
        IOperationResult SpecialMatchForUser(Context ctx, MatchParameters para, List<SpecialMatchDateForUser> matchDatas);
        IOperationResult WriteOffMatch(Context ctx, MatchParameters para, List<Dictionary<long, MatchBillData>> schemeMatchDatas);
        string GetReturnInfo(Context ctx, List<MatchParameters> paras, IOperationResult results, List<long> ids);
        List<DynamicObjectCollection> LoadData(Context ctx, MatchCalParameters para, string formKey, string fieldKeys, FilterParameter filterPara);
        /// <summary>
        /// Four control checks return long-to-bool maps. The first two take one matchType and the
        /// last two take an array of them.
        /// </summary>
        Dictionary<long, bool> NetworkControl(Context ctx, List<long> settOrgs, string matchType);
        Dictionary<long, bool> MatchNetworkControl(Context ctx, List<long> settOrgs, string matchType);
        Dictionary<long, bool> SpecialNetworkControl(Context ctx, List<long> settOrgs, string[] matchTypes);
        Dictionary<long, bool> WriteOffNetworkControl(Context ctx, List<long> settOrgs, string[] matchTypes);
        FormOperation GetMatchFormOperation(Context ctx, string fromId);
        /// <summary>
        /// Takes SQL text, a DataTable and an int oper, and returns nothing.
        /// </summary>
        void OperatedRecordNetworkControl(Context ctx, string sql, DataTable dt, int oper);
        void InsertTimingMatch(Context ctx, List<TimingMatch> timingMatchs);
        void InsertTimingMatchScheme(Context ctx, long pkId, string matchTaskId, long matchSchemeId, long priority);
        List<CheckResult> GetMatchCheckResults(Context ctx, List<string> taskIds);
        DynamicObjectCollection GetQuickParamList(Context ctx, string matchtype, string curUserId);
        DynamicObjectCollection GetQuickParamListEntry(Context ctx, string matchtype, string curUserId);
        Dictionary<string, DynamicObjectCollection> GetQuickBillData(Context ctx, QuickParam qparam, FilterParameter filterPara);
        /// <summary>
        /// Returns a bool and hands back a QuickParam through the out parameter; GetQuickBillData
        /// accepts that type.
        /// </summary>
        bool IsAutoMatch(Context ctx, out QuickParam qparam, string matchType, string curUserId);
        IOperationResult QuickMatchForBill(Context ctx, MatchParameters para, List<Dictionary<string, DynamicObjectCollection>> datas);
    }
}
