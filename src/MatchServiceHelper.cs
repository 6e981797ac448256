/*
 * Exposes the match feature's backend operations as static calls that keep no state of their own.
 * Each method obtains an IMatchService proxy from ServiceFactory for the caller's Context and
 * forwards its arguments unchanged to the matching service method. It then closes the proxy in a
 * finally block, so the proxy is released whether the call returns or throws. Because every call
 * opens and closes its own proxy, the methods can be called in any order and from separate places
 * without sharing a connection. Results, out parameters and exceptions come straight from the
 * service; the only defaulting is on the optional tempTable parameters, which pass null through
 * when omitted.
 */
using Kingdee.BOS;
using Kingdee.BOS.Computing;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Match;
using Kingdee.K3.FIN.Core.Match.Object;
using Kingdee.K3.FIN.Core.Object;
using Kingdee.K3.FIN.Core.Parameters;
using System.Collections.Generic;
using System.Data;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// 匹配服务帮助类
	/// </summary>
	public class MatchServiceHelper
	{
		/// <summary>
		/// 获取匹配字段设置
		/// </summary> 
		public static MatchFieldConfig[] GetMatchFieldConfigs(Context ctx, string fiter)
		{
			// The same ctx is used both to obtain the proxy and as the first argument of the call,
			// so the proxy and the call work against one context.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				// The filter string is forwarded as given; null or empty values are not checked
				// here.
				return service.GetMatchFieldConfigs(ctx, fiter);
			}
			finally
			{
				// CloseService runs in finally, so the proxy is released even when the service
				// call throws, and the exception still reaches the caller after the close. On
				// success the return value is evaluated before the finally block runs, so closing
				// cannot change what is returned.
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 取匹配单据类型
		/// </summary> 
		public static MatchTypeConfig[] GetMatchTypeConfigs(Context ctx, string fiter)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetMatchTypeConfigs(ctx, fiter);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 保存matchobj成xml
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ctx"></param>
		/// <param name="key"></param>
		/// <param name="values"></param>
		public static void SaveObjectXml<T>(Context ctx, string key, Dictionary<string, T> values)
		{
			// The pattern here is the same as in the other methods: open the proxy, call, then
			// close in finally.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				// The generic argument is forwarded explicitly, so the service works with the same
				// T the caller used for the dictionary values.
				service.SaveObjectXml<T>(ctx, key, values);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 修改保存matchobj成xml
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ctx"></param>
		/// <param name="values"></param>
		public static void UpdateObjectXml<T>(Context ctx, MatchObjecTask<T>[] values)
		{
			// UpdateObjectXml takes MatchObjecTask<T>[], the same element type GetObjectXml
			// returns, so a caller can read, edit and write back with one T.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				service.UpdateObjectXml<T>(ctx, values);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取xml转换成Object
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ctx"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static MatchObjecTask<T>[] GetObjectXml<T>(Context ctx, string key)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				// The key is the same kind of string key that SaveObjectXml takes, and T must be
				// supplied by the caller because nothing in the arguments lets the compiler infer
				// it.
				return service.GetObjectXml<T>(ctx, key);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 执行后台匹配
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="para"></param>
		/// <returns></returns>
		public static string Match(Context ctx, MatchParameters para)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				// The service's string result is returned unchanged. UnMatch below takes the same
				// MatchParameters but returns an IOperationResult instead.
				return service.Match(ctx, para);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取匹配单据数据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="ids"></param>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetMatchData(Context ctx, string ids, string tablename)
		{
			// ids and tablename are passed as plain strings with no parsing or checking here.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetMatchData(ctx, ids, tablename);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}


		/// <summary>
		/// 获取当前登录组织定匹配参数
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="systemKey"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetSystemprofile(Context ctx, string systemKey)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetSystemprofile(ctx, systemKey);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 取消匹配
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="para"></param>
		/// <returns></returns>
		public static IOperationResult UnMatch(Context ctx, MatchParameters para)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.UnMatch(ctx, para);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static SimpleComputeTask GetTask(Context ctx, string taskId)
		{
			// This overload calls the service's two-argument GetTask rather than supplying a
			// useBackApp value, so any default for that flag is decided by the service.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetTask(ctx, taskId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static SimpleComputeTask GetTask(Context ctx, string taskId, bool useBackApp)
		{
			// useBackApp is forwarded as given to the three-argument service overload.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetTask(ctx, taskId, useBackApp);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取简化的任务对象
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="taskId"></param>
		/// <returns></returns>
		public static SimplifySimpleComputeTask GetSimplifyTask(Context ctx, string taskId)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetSimplifyTask(ctx, taskId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static MatchObjecTask<List<MatchBillSelect>> GetDebtLossMatchBillConfig(Context ctx, MatchParameters para)
		{
			// The return shape is MatchObjecTask<List<MatchBillSelect>>, the same as
			// GetMatchBillConfig below.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetDebtLossMatchBillConfig(ctx, para);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static MatchObjecTask<List<MatchBillSelect>> GetMatchBillConfig(Context ctx, MatchParameters para)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetMatchBillConfig(ctx, para);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// SaveMatchBillConfig takes an array of the same
		/// MatchObjecTask&lt;List&lt;MatchBillSelect&gt;&gt; type that GetMatchBillConfig and
		/// GetDebtLossMatchBillConfig return, so their results can be gathered into an array and
		/// saved back through here.
		/// </summary>
		public static void SaveMatchBillConfig(Context ctx, MatchObjecTask<List<MatchBillSelect>>[] values)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				service.SaveMatchBillConfig(ctx, values);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// outCacheTable is assigned by the service call inside try. If that call throws, the
		/// exception propagates and the caller never reads the out value. tempTable defaults to
		/// null and is forwarded unchanged, so omitting it is the same as passing null to the
		/// service.
		/// </summary>
		public static Dictionary<long, MatchBillData> GetBillData(Context ctx, MatchParameters para, FilterParameter custerFilter, out Dictionary<int, string> outCacheTable, Dictionary<int, string> tempTable = null)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetBillData(ctx, para, custerFilter, out outCacheTable, tempTable);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Each element of schemeMatchDatas has the Dictionary&lt;long, MatchBillData&gt; shape
		/// that GetBillData returns, so results of several GetBillData calls can be collected into
		/// this list. tempTable is optional here as well and is passed on as null when omitted.
		/// </summary>
		public static IOperationResult SpecialMatch(Context ctx, MatchParameters para, List<Dictionary<long, MatchBillData>> schemeMatchDatas, Dictionary<int, string> tempTable = null)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.SpecialMatch(ctx, para, schemeMatchDatas, tempTable);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 匹配
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="para"></param>
		/// <param name="schemeMatchDatas"></param>
		/// <returns></returns>
		public static IOperationResult QuickMatch(Context ctx, MatchParameters para, List<Dictionary<string, DynamicObjectCollection>> schemeMatchDatas)
		{
			// schemeMatchDatas holds Dictionary<string, DynamicObjectCollection> elements, the
			// shape GetQuickBillData returns.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.QuickMatch(ctx, para, schemeMatchDatas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 自动冲销匹配
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="para"></param>
		/// <param name="MatchDatas"></param>
		/// <returns></returns>
		public static IOperationResult SpecialMatchForUser(Context ctx, MatchParameters para, List<SpecialMatchDateForUser> MatchDatas)
        {
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.SpecialMatchForUser(ctx, para, MatchDatas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 预收冲预付
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="para"></param>
		/// <param name="schemeMatchDatas"></param>
		/// <returns></returns>
		public static IOperationResult WriteOffMatch(Context ctx, MatchParameters para, List<Dictionary<long, MatchBillData>> schemeMatchDatas)
		{
			// WriteOffMatch takes the same list of Dictionary<long, MatchBillData> as
			// SpecialMatch, but it is forwarded to a different service method.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.WriteOffMatch(ctx, para, schemeMatchDatas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static string GetReturnInfo(Context ctx, List<MatchParameters> paras, IOperationResult results, List<long> ids)
		{
			// One IOperationResult is passed together with a list of MatchParameters and a list of
			// ids; no check is made here that the lists line up.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetReturnInfo(ctx, paras, results, ids);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static List<DynamicObjectCollection> LoadData(Context ctx, MatchCalParameters para, string formKey, string fieldKeys, FilterParameter filterPara)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.LoadData(ctx, para, formKey, fieldKeys, filterPara);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 是否开启网控
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="settOrgs"></param>
		/// <param name="matchType"></param>
		/// <returns></returns>
		public static Dictionary<long, bool> NetworkControl(Context ctx, List<long> settOrgs, string matchType)
		{
			// NetworkControl and MatchNetworkControl below have identical signatures but call
			// different service methods, so they are not interchangeable here.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.NetworkControl(ctx, settOrgs, matchType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 是否开启网控
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="settOrgs">匹配单据所属组织id</param>
		/// <param name="matchType">匹配类型：lyp.ly匹配 lgp.lg匹配|lyg.lyg匹配|lcgp.lcg匹配</param>
		/// <returns></returns>
		public static Dictionary<long, bool> MatchNetworkControl(Context ctx, List<long> settOrgs, string matchType)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.MatchNetworkControl(ctx, settOrgs, matchType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 特殊匹配是否开启网控
		/// </summary> 
		public static Dictionary<long, bool> SpecialNetworkControl(Context ctx, List<long> settOrgs, string[] matchTypes)
		{
			// SpecialNetworkControl and WriteOffNetworkControl take an array of match types,
			// unlike the single string of the two methods above.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.SpecialNetworkControl(ctx, settOrgs, matchTypes);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 是否开启网控
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="settOrgs">匹配单据所属组织id</param>
		/// <param name="matchTypes">匹配类型</param>
		/// <returns></returns>
		public static Dictionary<long, bool> WriteOffNetworkControl(Context ctx, List<long> settOrgs, string[] matchTypes)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.WriteOffNetworkControl(ctx, settOrgs, matchTypes);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取操作标识
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="fromId"></param>
		/// <returns></returns>
		public static FormOperation GetMatchFormOperation(Context ctx, string fromId)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				// The argument named fromId is forwarded to the service's GetMatchFormOperation as
				// given.
				return service.GetMatchFormOperation(ctx, fromId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 数据执行匹配操作时记录网控表
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="sql"></param>
		/// <param name="dt"></param>
		/// <param name="oper"></param>
		public static void OperatedDataToNetControl(Context ctx, string sql, DataTable dt, int oper)
		{

			// The service member called is OperatedRecordNetworkControl, not a method named after
			// this helper, so trace it by that name. sql, dt and oper go through unchanged, and
			// oper is a plain int that is not range-checked here.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				service.OperatedRecordNetworkControl(ctx, sql, dt, oper);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static void InsertTimingMatch(Context ctx, List<TimingMatch> timingMatchs)
		{
			// The whole list is passed in one call; an empty or null list is not checked before
			// forwarding.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				service.InsertTimingMatch(ctx, timingMatchs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static void InsertTimingMatchScheme(Context ctx, long pkId, string matchTaskId, long matchSchemeId, long priority)
		{
			// Unlike InsertTimingMatch, this call takes its values as separate scalar arguments
			// rather than a list.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				service.InsertTimingMatchScheme(ctx, pkId, matchTaskId, matchSchemeId, priority);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static List<CheckResult> GetMatchCheckResults(Context ctx, List<string> taskIds)
		{
			// The task ids are strings, matching the taskId parameter of GetTask and
			// GetSimplifyTask.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetMatchCheckResults(ctx, taskIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static DynamicObjectCollection GetQuickParamList(Context ctx, string matchtype, string curUserId)
		{
			// GetQuickParamList and GetQuickParamListEntry take identical arguments but call
			// separate service methods.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetQuickParamList(ctx, matchtype, curUserId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		public static DynamicObjectCollection GetQuickParamListEntry(Context ctx, string matchtype, string curUserId)
		{
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetQuickParamListEntry(ctx, matchtype, curUserId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static Dictionary<string, DynamicObjectCollection> GetQuickBillData(Context ctx, QuickParam qparam, FilterParameter filterPara)
		{
			// The returned Dictionary<string, DynamicObjectCollection> has the element shape that
			// QuickMatch and QuickMatchForBill accept in their lists.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.GetQuickBillData(ctx, qparam, filterPara);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static bool IsAutoMatch(Context ctx, out QuickParam qparam, string matchType, string curUserId)
		{
			// qparam is assigned by the service call inside try, and its QuickParam type is the
			// one GetQuickBillData takes. If the call throws, the out value is never seen by the
			// caller.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.IsAutoMatch(ctx, out qparam, matchType, curUserId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        public static IOperationResult QuickMatchForBill(Context ctx, MatchParameters para, List<Dictionary<string, DynamicObjectCollection>> datas)
        {
			// The arguments have the same types as QuickMatch, but they are forwarded to the
			// separate service method QuickMatchForBill.
			IMatchService service = ServiceFactory.GetService<IMatchService>(ctx);
			try
			{
				return service.QuickMatchForBill(ctx, para, datas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
