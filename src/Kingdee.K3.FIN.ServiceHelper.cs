/*
 * Static pass-through layer that lets client-side finance code reach the common accounting
 * services through one call each. Each method asks ServiceFactory for a service proxy bound to the
 * caller's Context, passes its arguments on, and returns what the service returns. Four
 * voucher-permission lookups use an IPermissionService proxy; every other method uses
 * ICommonService. The proxy is requested before the try block and released by
 * ServiceFactory.CloseService in the finally block, so it is closed whether the call returns or
 * throws, and no state is kept between calls. A few methods add logic of their own:
 * GetStartEndDateOfCurPeriod chains three service calls on one proxy, GetCurDateOfAcctBook and
 * CheckValidClientDateOfBook build on it to clamp or check a client date, one GetDateByYearPeriod
 * overload converts time zones, and GetSCMBills rejects a blank key before opening a proxy.
 */
namespace Kingdee.K3.FIN.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.BOS.Core;
    using Kingdee.BOS.Core.DynamicForm;
    using Kingdee.BOS.Core.DynamicForm.PlugIn.Args;
    using Kingdee.BOS.Core.List;
    using Kingdee.BOS.Core.List.PlugIn.Args;
    using Kingdee.BOS.Core.Metadata;
    using Kingdee.BOS.Core.Metadata.FieldElement;
    using Kingdee.BOS.Core.Permission.Objects;
    using Kingdee.BOS.Core.SqlBuilder;
    using Kingdee.BOS.JSON;
    using Kingdee.BOS.Orm.DataEntity;
    using Kingdee.BOS.ServiceHelper;
    using Kingdee.K3.FIN.Contracts;
    using Kingdee.K3.FIN.Core;
    using Kingdee.K3.FIN.Core.Object;
    using Kingdee.K3.FIN.Core.Object.Acctg;
    using Kingdee.K3.FIN.Core.Object.CostItemMatchSet;
    using Kingdee.K3.FIN.Core.Object.WB;
    using Kingdee.K3.FIN.Core.Parameters;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Has no fields and only static members, so callers never create an instance and share no
    /// state through this class. Each call opens its own proxy, so calling two wrappers one after
    /// the other opens and closes two separate proxies.
    /// </summary>
    public class CommonServiceHelper
    {
        /// <summary>
        /// Returns calendar information for one book ID. GetService runs before the try, so if it
        /// throws there is no proxy to close. Once the proxy exists, the finally block releases it
        /// after the return value has been computed. The BookCalendarInfoObject is handed back as
        /// the service produced it, including whatever the service yields for an unknown ID.
        /// </summary>
        public static BookCalendarInfoObject GetBookInfo(Context ctx, long bookID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetBookInfo(ctx, bookID);
            }
            finally
            {
                // Runs after the return expression has been evaluated but before control leaves
                // the method, so the proxy is released on both the success path and the exception
                // path. Every wrapper below uses the same try/finally shape.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Batch form of GetBookInfo. The whole ID list goes to the service in one call over one
        /// proxy, and the result is a dictionary keyed by book ID. The list is passed on as given,
        /// so the service decides what happens with duplicates, an empty list or null.
        /// </summary>
        public static Dictionary<long, BookCalendarInfoObject> GetBookInfo(Context ctx, List<long> lstBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetBookInfo(ctx, lstBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the operator ID on and returns the service's JSONObject unchanged. This wrapper
        /// neither reads nor reshapes the JSON, so the keys are whatever ICommonService puts there.
        /// </summary>
        public static JSONObject GetOperatorDeptAndGroupByOperatorID(Context ctx, long OperatorId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetOperatorDeptAndGroupByOperatorID(ctx, OperatorId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both strings, the enum type and the item text, are passed on untouched. Matching details
        /// such as case or surrounding spaces are therefore settled by the service, not here.
        /// </summary>
        public static string GetItemValueByText(Context ctx, string enumType, string itemText)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetItemValueByText(ctx, enumType, itemText);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's dictionary reference for the enum ID. This wrapper does not copy
        /// or filter the dictionary before returning it.
        /// </summary>
        public static Dictionary<string, string> GetEnumDic(Context ctx, string enumID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetEnumDic(ctx, enumID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes a category, a book ID and the name of a start-date key, and returns the service's
        /// flag. An empty or null key is not defaulted here.
        /// </summary>
        public static bool IsExistOrgHadBeenStartedDate(Context ctx, string strCategory, long accbookId, string strStartDateKey)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.IsExistOrgHadBeenStartedDate(ctx, strCategory, accbookId, strStartDateKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both filters are optional: orgIds defaults to an empty string and category to null.
        /// Those defaults reach the service unchanged, so the service decides what an empty
        /// organisation list or a null category selects. Unlike most wrappers here, the result is a
        /// DataTable rather than a DynamicObjectCollection.
        /// </summary>
        public static DataTable GetOrgAcctLastCloseDate(Context ctx, string orgIds = "", string category = null)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetOrgAcctLastCloseDate(ctx, orgIds, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Picks a working date for a book from the client's date. The client date is kept when it
        /// lies within the book's current period, with both ends included; otherwise the period's
        /// end date is used. Worked example: if the current period runs from the first to the last
        /// day of one month, a client date on the fifteenth of that month comes back unchanged,
        /// while a date in the month before or after comes back as that month's last day.
        /// </summary>
        public static DateTime GetCurDateOfAcctBook(Context ctx, long bookId, DateTime dtClient)
        {
            // The helper opens and closes its own proxy, so this method holds no proxy of its own.
            Tuple<DateTime, DateTime> startEndDateOfCurPeriod = GetStartEndDateOfCurPeriod(ctx, bookId);
            // Null means the book reported a year or a period of zero or less, so no period can be
            // resolved and the client date is kept as it is.
            if (startEndDateOfCurPeriod == null)
            {
                return dtClient;
            }
            // Both comparisons include the boundary instants, so a client date equal to the start
            // or to the end counts as inside the period.
            if ((dtClient >= startEndDateOfCurPeriod.Item1) && (dtClient <= startEndDateOfCurPeriod.Item2))
            {
                return dtClient;
            }
            // Reached for dates both before the start and after the end, so an early client date
            // is also moved to the period end, not to the period start.
            return startEndDateOfCurPeriod.Item2;
        }

        /// <summary>
        /// Returns true when the client date falls inside the book's current period, with both
        /// bounds included. It also returns true when no current period can be resolved. It uses
        /// the same period lookup as GetCurDateOfAcctBook, but reports an outside date as false
        /// instead of replacing it.
        /// </summary>
        public static bool CheckValidClientDateOfBook(Context ctx, long bookId, DateTime dtClient)
        {
            Tuple<DateTime, DateTime> startEndDateOfCurPeriod = GetStartEndDateOfCurPeriod(ctx, bookId);
            // No resolvable period means no constraint, so the date is accepted rather than
            // rejected.
            if (startEndDateOfCurPeriod == null)
            {
                return true;
            }
            // The DateTime values are compared with their time parts. A client value is rejected
            // only when it is strictly earlier than the stored start or strictly later than the
            // stored end, so a value equal to either bound is valid.
            if ((dtClient < startEndDateOfCurPeriod.Item1) || (dtClient > startEndDateOfCurPeriod.Item2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the start and end of a book's current period with three service calls on one
        /// proxy: the current year, then the current period, then the date range for that pair.
        /// When either number is zero or negative it returns null instead of a tuple, and
        /// GetCurDateOfAcctBook and CheckValidClientDateOfBook both rely on that null.
        /// </summary>
        public static Tuple<DateTime, DateTime> GetStartEndDateOfCurPeriod(Context ctx, long bookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Year and period are read in two separate service calls; both must be positive
                // before any date lookup is attempted.
                int accountBookCurrentYear = service.GetAccountBookCurrentYear(ctx, bookId);
                int accountBookCurrentPeriod = service.GetAccountBookCurrentPeriod(ctx, bookId);
                // Guard for a book with no usable current period. For example, a positive year
                // with period 0 returns null here, so GetDateByYearPeriod is never called with an
                // invalid pair.
                if (accountBookCurrentPeriod <= 0 || accountBookCurrentYear <= 0)
                {
                    return null;
                }
                // Uses the raw out values from the service. Unlike the public GetDateByYearPeriod
                // tuple overload further down, no time zone conversion is applied here, so
                // GetCurDateOfAcctBook compares the client date against unconverted bounds.
                service.GetDateByYearPeriod(ctx, bookId, accountBookCurrentYear, accountBookCurrentPeriod, out DateTime startDate, out DateTime endDate);
                // Item1 is the start date and Item2 the end date; the callers above rely on that
                // order when they compare.
                return new Tuple<DateTime, DateTime>(startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Turns the service's two out dates for a book and year into a tuple. The out variables
        /// are declared inline, and the tuple keeps the order in which the service assigns them:
        /// the first out value becomes Item1, the second Item2.
        /// </summary>
        public static Tuple<DateTime, DateTime> GetDateByLastYearMaxPeriod(Context ctx, long acctBookID, int year)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Both out arguments are assigned by the service call. If the call throws, no
                // tuple is built and the exception leaves the method after the proxy is closed.
                service.GetDateByLastYearMaxPeriod(ctx, acctBookID, year, out DateTime dt, out DateTime dt2);
                return new Tuple<DateTime, DateTime>(dt, dt2);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        //获取BOS单据类型枚举列表
        public static List<string> GetBillTypeIDList(Context ctx, string formID, string sFBussinessValue, string sBillNatureValue = "2", bool existsNot = true)
        {
            // Passes on the form ID, business value, bill nature and existsNot flag. When the
            // caller omits them, sBillNatureValue is "2" and existsNot is true, and those defaults
            // are what the service receives. The list of strings comes back as the service built
            // it.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                return service.GetBillTypeIDList(ctx, formID, sFBussinessValue, sBillNatureValue, existsNot);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取应付单单据类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formID">应付单ＦormId</param>
        /// <param name="billNature">单据性质：1，正向，２，负向</param>
        /// <returns></returns>
        public static List<string> GetPayableTypeList(Context ctx, string formID, string billNature)
        {
            // The bill nature string goes to the service unchanged. This wrapper does not check
            // that it is one of the values listed in the parameter comment.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                return service.GetPayableTypeList(ctx, formID, billNature);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据系统参数的"会计系统当前期初日期"获取处理日期
        /// 一般用于账务处理的默认期初期末
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemID"></param>
        /// <param name="finOrgID"></param>
        /// <returns></returns>
        public static DateTime GetDateByPeriod(Context ctx, long acctSystemID, long finOrgID, string strSystemKey = "HS")
        {
            // Overload keyed by accounting system and finance organisation. strSystemKey defaults
            // to "HS" and is passed on, so a caller working for another subsystem must supply its
            // own key. It is told apart from the next overload by its parameter types, (long,
            // long, string) against (long, int, int).
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetDateByPeriod(ctx, acctSystemID, finOrgID, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据传入的系统期初年度、期间获取处理日期
        /// 一般用于账务处理默认的期末期初
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public static DateTime GetDateByPeriod(Context ctx, long acctPolicyId, int year, int period)
        {
            // Chosen when year and period are passed as int values. For example,
            // GetDateByPeriod(ctx, policyId, 2, 3) binds here because the other overload's last
            // parameter is a string and cannot take an int. Returns the service's DateTime
            // unchanged.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetDateByPeriod(ctx, acctPolicyId, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织及其所在账簿的日期集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strSubSystem">子系统类型：其他描述参见KSQL_SUBSYSID</param>
        /// <param name="strKey">子系统开启日期参数的FKEY</param>
        /// <param name="acctBookId">账簿ID</param>
        /// <returns></returns>
        public static List<long> GetOrgsWithStartDate(Context ctx, string strSubSystem, string strKey, long acctBookId)
        {
            // Passes the subsystem, start-date key and book ID straight through and returns the
            // service's list of organisation IDs. Whether a search with no matches gives an empty
            // list or null is up to the service.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetOrgsWithStartDate(ctx, strSubSystem, strKey, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="sCategory">开启子系统类型</param>
        /// <param name="fKey">开启日期参数对应的FKEY</param>
        /// <returns></returns>
        public static DynamicObjectCollection JudgeIsStartDate(Context ctx, List<long> orgList, string sCategory, string fKey)
        {
            // Sends the organisation list with the category and start-date key in one call and
            // returns the service's rows. The list reference is passed on, not rebuilt.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.JudgeIsStartDate(ctx, orgList, sCategory, fKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 系统开启
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgInfoList"></param>
        /// <returns></returns>
        public static IOperationResult StartDate(Context ctx, Dictionary<long, DateTime> orgInfoList, string sCategory, string sysStartDateKey)
        {
            // Write path for start dates. Each dictionary entry pairs an organisation ID with its
            // date, and the whole dictionary goes to the service in one call. The IOperationResult
            // is returned for the caller to inspect; this wrapper does not read it and does not
            // throw on failures reported inside it.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.StartDate(ctx, orgInfoList, sCategory, sysStartDateKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 系统未开启
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <returns></returns>
        public static IOperationResult UnStartDate(Context ctx, List<long> orgList, string sCategory, string sysStartDateKey)
        {
            // Counterpart of StartDate for removal. It takes only organisation IDs, with no dates,
            // plus the same category and start-date key, and returns the service's operation
            // result untouched.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.UnStartDate(ctx, orgList, sCategory, sysStartDateKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the organisation's start date as a string, not a DateTime. A caller that needs a
        /// date value must convert it, and the text format is set by the service.
        /// </summary>
        public static string GetOrgStartDate(Context ctx, long orgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetOrgStartDate(ctx, orgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns enable information for an accounting system, organisation and policy.
        /// strSystemKey defaults to "HS" and is passed on as given.
        /// </summary>
        public static DynamicObjectCollection GetSystemEnableInfo(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, string strSystemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetSystemEnableInfo(ctx, acctSystemID, acctOrgID, acctPolicyId, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据会计政策获取核算维度ID.
        /// 参考核算体系，维度使用原则，维度使用会计政策；使用【HS_SystemProfile】替换【HS_AcctPolicy】
        /// </summary>
        /// <param name="accountSystemID"></param>
        /// <param name="accountOrgID"></param>
        /// <param name="acctPolicyId"></param>
        /// <returns></returns>
        public static long GetDimensionIDByAcctPolicy(Context ctx, long accountSystemID, long accountOrgID, long acctPolicyId)
        {
            // Returns one dimension ID for the system, organisation and policy. Because the return
            // type is long, the service cannot signal "no match" with null; any such case arrives
            // as a number.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetDimensionIDByAcctPolicy(ctx, accountSystemID, accountOrgID, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Like GetDimensionIDByAcctPolicy but without a policy ID, and it returns rows instead of
        /// one value. A system and organisation pair can therefore come back with more than one
        /// dimension and currency row.
        /// </summary>
        public static DynamicObjectCollection GetDimIdCurrIdByAcctPolicy(Context ctx, long accountSystemID, long accountOrgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetDimIdCurrIdByAcctPolicy(ctx, accountSystemID, accountOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes only the context, so which dimension rows come back depends solely on the service
        /// and what it reads from the context.
        /// </summary>
        public static DynamicObjectCollection GetCalDimensionsData(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCalDimensionsData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns object rather than DateTime, so a caller must check the runtime type before
        /// converting it. The category string is passed on untouched.
        /// </summary>
        public static object GetARAPLastestCloseAcctDate(Context ctx, long orgID, string sCategory)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetARAPLastestCloseAcctDate(ctx, orgID, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Single-organisation form that returns object. The overload below takes a list and
        /// returns rows instead.
        /// </summary>
        public static object GetCNLatestCloseAcctDate(Context ctx, long orgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCNLatestCloseAcctDate(ctx, orgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// List overload: all organisations go in one call over one proxy, and rows come back
        /// instead of a single object.
        /// </summary>
        public static DynamicObjectCollection GetCNLatestCloseAcctDate(Context ctx, List<long> orgList)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCNLatestCloseAcctDate(ctx, orgList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The only wrapper here that checks its input. A null, empty or whitespace-only
        /// subSystemKey returns null at once, before any proxy is requested, so nothing needs
        /// closing on that path. forType defaults to 1.
        /// </summary>
        public static DynamicObjectCollection GetSCMBills(Context ctx, string subSystemKey, int forType = 1)
        {
            if (string.IsNullOrWhiteSpace(subSystemKey))
            {
                return null;
            }
            // Reached only with a non-blank key, so from here on the usual acquire, call and close
            // sequence applies.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                try
                {
                    return service.GetSCMBills(ctx, subSystemKey, forType);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both filter and selectFields default to empty strings and are passed on as text. Callers
        /// must write them in whatever form the service expects; nothing is assembled or checked
        /// here.
        /// </summary>
        public static DynamicObjectCollection GetScheduleInfo(Context ctx, string filter = "", string selectFields = "")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetScheduleInfo(ctx, filter, selectFields);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the rule ID on and returns the service's form ID string unchanged, including null
        /// or empty results.
        /// </summary>
        public static string GetSrcFormIDByConvertRuleID(Context ctx, string sRuleID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetSrcFormIDByConvertRuleID(ctx, sRuleID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's string for the form ID; null or empty results are passed back
        /// without a substitute.
        /// </summary>
        public static string GetVoucherBillViewByFormId(Context ctx, string sFormID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetVoucherBillViewByFormId(ctx, sFormID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// lUnitId defaults to 0, and that zero is sent as it is. This wrapper does not decide what
        /// the service returns for 0.
        /// </summary>
        public static DynamicObjectCollection GetUnitScaleById(Context ctx, long lUnitId = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetUnitScaleById(ctx, lUnitId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a long for the unit ID. A missing result therefore arrives as a number from the
        /// service, never as null.
        /// </summary>
        public static long GetBaseUnitIdByUnitId(Context ctx, long lUnitId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetBaseUnitIdByUnitId(ctx, lUnitId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the current unit ID and the base unit ID in that order. Swapping them still
        /// compiles but sends a different request to the service.
        /// </summary>
        public static DynamicObjectCollection GetUnitConvertRate(Context ctx, long lCurrentUnitId, long lBaseUnitId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetUnitConvertRate(ctx, lCurrentUnitId, lBaseUnitId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取会计期间的结束年份和期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <returns></returns>
        public static Tuple<int, int> GetNextYearPeriod(Context ctx, long acctBookId)
        {
            // Returns the service's year and period tuple directly, without the check for values
            // of zero or less that GetStartEndDateOfCurPeriod applies.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetNextYearPeriod(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the base data type ID on and returns the service's flag.
        /// </summary>
        public static bool IsBaseDataShare(Context ctx, string baseDataTypeId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.IsBaseDataShare(ctx, baseDataTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Has no organisation parameter; the service is called with a fixed 0L. A caller that
        /// needs a specific organisation must use one of the overloads that take an org ID.
        /// </summary>
        public static List<CostItemMatchSetForHS> GetCostItemMatchSetForHS(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The literal 0L fills the service's organisation argument.
                return service.GetCostItemMatchSetForHS(ctx, 0L);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike GetCostItemMatchSetForHS, this lets the caller pass an organisation ID,
        /// defaulting to 0L, and it calls a separate service method.
        /// </summary>
        public static List<CostItemMatchSetForHS> GetCostItemDetaultMatchSetForHS(Context ctx, long acctgOrgId = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCostItemDetaultMatchSetForHS(ctx, acctgOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same optional organisation ID pattern, defaulting to 0L, but returns
        /// CostItemMatchSetForCB items rather than the HS type.
        /// </summary>
        public static List<CostItemMatchSetForCB> GetCostItemMatchSetForCB(Context ctx, long acctgOrgId = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCostItemMatchSetForCB(ctx, acctgOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Clears the cache for one form and one numeric ID. The overload below takes several IDs
        /// typed as object.
        /// </summary>
        public static void ClearCache(Context ctx, string formId, long id)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.ClearCache(ctx, formId, id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// IDs are typed as object, so a list may hold longs, strings or other key types. The whole
        /// list goes to the service in one call instead of one proxy per ID.
        /// </summary>
        public static void ClearCache(Context ctx, string formId, List<object> ids)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.ClearCache(ctx, formId, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 数据权限相关
        /// 根据当前用户、单据类型及主财务组织获取数据权限
        /// 账簿列表
        /// </summary>
        /// <param name="formID"></param>
        /// <param name="strOrgID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAcctBookUnderDataRight(Context ctx, string formID, string strOrgID)
        {
            // Three-argument form with no flags for forbidden books or document state, so the
            // service's own handling of those cases applies.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetAcctBookUnderDataRight(ctx, formID, strOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 账簿列表
        /// 数据权限 / 是否包含禁用账簿 / 账簿是否要求审核
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formID"></param>
        /// <param name="strOrgID"></param>
        /// <param name="bIncludeForbid"></param>
        /// <param name="bAllDocState"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAcctBookUnderDataRight(Context ctx, string formID, string strOrgID, bool bIncludeForbid, bool bAllDocState)
        {
            // Adds bIncludeForbid and bAllDocState, passed on in that order. Both are required
            // here; neither has a default.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetAcctBookUnderDataRight(ctx, formID, strOrgID, bIncludeForbid, bAllDocState);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #region 参数解析类型对象信息

        /// <summary>
        /// 读取单据类型对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parameterObjId"></param>
        /// <param name="userId"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static Dictionary<string, string> Load(Context ctx, List<string> parameterObjId, long userId, string sKey = "")
        {
            // sKey defaults to an empty string and is passed on. The returned string-keyed
            // dictionary is the service's.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.Load(ctx, parameterObjId, userId, sKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存单据类型对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parameterObjInfoList"></param>
        /// <param name="userId"></param>
        /// <param name="sKey"></param>
        /// <param name="bFormatXml"></param>
        /// <returns></returns>
        public static Boolean Save(Context ctx, Dictionary<string, string> parameterObjInfoList, long userId, string sKey = "", bool bFormatXml = true)
        {
            // sKey defaults to empty and bFormatXml to true. The boolean result is the service's
            // outcome and is not checked here.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.Save(ctx, parameterObjInfoList, userId, sKey, bFormatXml);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除业务单据业务类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parameterObjList"></param>
        /// <param name="userId"></param>
        /// <param name="sKey"></param>
        /// <param name="bFormatXml"></param>
        /// <returns></returns>
        public static Boolean Delete(Context ctx, List<string> parameterObjList, long userId, string sKey = "", bool bFormatXml = true)
        {
            // Same optional sKey and bFormatXml defaults as Save; the IDs to remove travel as a
            // list of strings.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.Delete(ctx, parameterObjList, userId, sKey, bFormatXml);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        /// <summary>
        /// 基础资料共享获取用户组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tableName"></param>
        /// <param name="useOrgName"></param>
        /// <param name="filterSql"></param>
        public static List<long> GetUserOrgForAllocateBase(Context ctx, string tableName, string useOrgName, string filterSql)
        {
            // filterSql is a text fragment passed on verbatim, together with the table name and
            // the use-organisation column name. The list of organisation IDs comes back from the
            // service.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetUserOrgForAllocateBase(ctx, tableName, useOrgName, filterSql);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 处理中计算任务获取
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static string GetCurrenctCompteTask(Context ctx)
        {
            // Takes only the context and returns the service's string as it is.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCurrenctCompteTask(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织主账簿币别
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId">财务组织</param>
        /// <returns>币别id</returns>
        public static long GetCurrencyIdForOrgSysMainAcctBook(Context ctx, long orgId)
        {
            // Takes only the finance organisation and returns a single long currency ID. Compare
            // GetCurrencyIDForMainAcctBook, which also takes an accounting system.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCurrencyIdForOrgSysMainAcctBook(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据FormID获取FLEXNUMBER
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fromId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFlexNumberByFormId(Context ctx, string fromId)
        {
            // Passes fromId on unchanged and returns the service's rows.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexNumberByFormId(ctx, fromId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过银行账户获取银行核算项目
        /// </summary>
        /// <param name="bankAcctIdList"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFlexIdByBankAcctId(Context ctx, List<long> bankAcctIdList)
        {
            // The bank account ID list goes to the service in one call; the rows come back as the
            // service returns them.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexIdByBankAcctId(ctx, bankAcctIdList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过现金账户获取现金核算项目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="cashAcctIdList"></param>
        /// <param name="faccoutid"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFlexIdByCashAcctId(Context ctx, List<long> cashAcctIdList, List<long> faccoutid = null)
        {
            // faccoutid is optional and defaults to null, and null is what the service receives
            // when it is omitted.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexIdByCashAcctId(ctx, cashAcctIdList, faccoutid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Void call that sends the whole list at once. There is no return value, so a failure
        /// reaches the caller only as an exception.
        /// </summary>
        public static void UpdateExportCount(Context ctx, List<string> IVNumberList)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.UpdateExportCount(ctx, IVNumberList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据年、期间获取日期范围
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="settleOrg">结算组织</param>
        /// <param name="lStartYear">起始年份</param>
        /// <param name="lEndYear">结束年份</param>
        /// <param name="lStartPeriod">起始期间</param>
        /// <param name="lEndPeriod">结束期间</param>
        /// <param name="StartDate">起始日期</param>
        /// <param name="EndDate">结束日期</param>
        public static void GetARAPSEDate(Context ctx, string settleOrg, long lStartYear,
            long lEndYear, long lStartPeriod, long lEndPeriod, ref DateTime? StartDate, ref DateTime? EndDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // StartDate and EndDate are ref DateTime? values. The caller's current values,
                // which may be null, travel into the service and may be replaced, and C# requires
                // the caller to initialise both variables before the call.
                service.GetARAPSEDate(ctx, settleOrg, lStartYear, lEndYear, lStartPeriod, lEndPeriod, ref StartDate, ref EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据日期获取年期
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="settleOrg">结算组织</param>
        /// <param name="dtDate">日期</param>
        /// <param name="lngYear">年度</param>
        /// <param name="lngPeriod">期间</param>
        public static void GetARAPSEYearPeriod(Context ctx, string settleOrg, DateTime dtDate, ref long lngYear, ref long lngPeriod)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // lngYear and lngPeriod are ref longs. The caller's values go in, and whatever the
                // service leaves in them is what the caller sees after the method returns.
                service.GetARAPSEYearPeriod(ctx, settleOrg, dtDate, ref lngYear, ref lngPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取对应单据的收款计划
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="sOrderType">订单类型</param>
        /// <param name="fBillNo">订单编号</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPayMethodEntityPlanByOrder(Context ctx, int sOrderType, string fBillNo)
        {
            // Order type is an int and bill number a string. The service result is returned from
            // inside the inner try, so the proxy is closed by the outer finally after the rows
            // have been obtained.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                try
                {
                    return service.GetPayMethodEntityPlanByOrder(ctx, sOrderType, fBillNo);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取基础资料所在的交易组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemID"></param>
        /// <param name="acctBookOrg"></param>
        /// <param name="strategType"></param>
        /// <param name="orgField"></param>
        /// <param name="tableAlias"></param>
        /// <returns></returns>
        public static string BaseDataOrgSeprString(Context ctx, long acctSystemID, long acctBookOrg, object strategType, object orgField, string tableAlias = null)
        {
            // Returns the service's string for the system, book organisation, strategy type and
            // organisation field. strategType and orgField are typed as object, so any value is
            // passed on, boxed if needed. tableAlias defaults to null.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            // Starts empty and is overwritten by the service result. If the call throws, the
            // exception leaves the method, so the empty value is never returned after a failed
            // call.
            var dynamicString = string.Empty;
            try
            {
                dynamicString = service.BaseDataOrgSeprString(ctx, acctSystemID, acctBookOrg, strategType, orgField, tableAlias);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            // The return comes after the finally, so the proxy is already closed when the string
            // is handed back.
            return dynamicString;
        }

        /// <summary>
        /// 获取应付未核销金额
        /// </summary>
        /// <param name="ctxt"></param>
        public static DynamicObjectCollection GetBillLeftAmount(Context ctxt, long payOrgId, DateTime startTime)
        {
            // The context parameter is named ctxt here. It is used both to get the proxy and as
            // the service's first argument, together with the pay organisation and start time.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctxt);
            try
            {
                return service.GetBillLeftAmount(ctxt, payOrgId, startTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取核算项目明细ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dctFlexItem"> 核算项目数据字典<核算项目CODE，核算值编码> 如果为空，则取值为0 </param>
        /// <returns></returns>
        public static int GetFlexDetailId(Context ctx, Dictionary<string, string> dctFlexItem)
        {
            // A dictionary from flex item code to value code is passed on as it is, and the int
            // result is the service's.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexDetailId(ctx, dctFlexItem);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取核算项目的级次
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dctFlexItem"> 核算项目数据字典<核算项目CODE，核算值编码> </param>
        /// <param name="strDataSourceTbl"> 数据来源表名 </param>
        /// <returns>级次层级</returns>
        public static int GetFlexLevel(Context ctx, Dictionary<string, string> dctFlexItem, string strDataSourceTbl)
        {
            // Same dictionary shape as GetFlexDetailId plus a source table name. The table name is
            // passed on verbatim, and the int result comes straight back.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexLevel(ctx, dctFlexItem, strDataSourceTbl);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both lists, IDs and names, go to the service in a single call, and the rows come back
        /// unchanged.
        /// </summary>
        public static DynamicObjectCollection GetAuxFlexDetailValue(Context ctx, List<long> auxFlexIds, List<string> auxFlexNames)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetAuxFlexDetailValue(ctx, auxFlexIds, auxFlexNames);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取核算项目的期末余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dctFlexItem"> 核算项目数据字典<核算项目CODE，核算值编码> </param>
        /// <param name="strDataSourceTbl"> 数据来源表名 </param>
        /// <returns>期末余额字典表</returns>
        public static Dictionary<string, object> GetFlexAcctCurrentRow(Context ctx, Dictionary<string, string> dctFlexItem, string strDataSourceTbl)
        {
            // Returns a string-keyed dictionary of object values. The values keep their runtime
            // types, so callers must cast each one.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexAcctCurrentRow(ctx, dctFlexItem, strDataSourceTbl);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取预算来源单据模板数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sSourceFormID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPreBillFormInfo(Context ctx, string sSourceFormID)
        {
            // Passes the source form ID on and returns the service's rows.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetPreBillFormInfo(ctx, sSourceFormID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 修改发票票据扫描信息
        /// </summary>
        public static void UpdateInvoiceScanInfo(Context ctx, IEnumerable<InvoiceInfo> data)
        {
            // data is an IEnumerable handed over without being materialised first. If it is a lazy
            // query, it is enumerated when and as often as the service enumerates it.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.UpdateInvoiceScanInfo(ctx, data);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据发票类型获取票据扫描信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="type">发票类型</param>
        /// <returns></returns>
        public static void GetInvoiceScanInfo(Context ctx, IEnumerable<long> ids, InvoiceInfo.InvoiceType type)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // ids is passed as an IEnumerable without being materialised, together with the
                // invoice type.
                service.GetInvoiceScanInfo(ctx, ids, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除发票票据扫描信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ids">发票Ｉｄ</param>
        /// <param name="type">发票类型</param>
        /// <returns></returns>
        public static void DeleteInvoiceScanInfo(Context ctx, IEnumerable<long> ids, InvoiceInfo.InvoiceType type)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Delete path keyed by the same ids and invoice type pair as the other invoice
                // helpers. Void, so failures reach the caller only as exceptions.
                service.DeleteInvoiceScanInfo(ctx, ids, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 发票归档
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ids">发票Ｉｄ</param>
        /// <param name="type">发票类型</param>
        /// <returns></returns>
        public static void ArchiveInvoice(Context ctx, IEnumerable<long> ids, InvoiceInfo.InvoiceType type, string archiveNo)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // archiveNo is passed on with the ids and type. GetNewArchiveNo below is the
                // wrapper that asks the service for a number.
                service.ArchiveInvoice(ctx, ids, type, archiveNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取消发票归档
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ids">发票Ｉｄ</param>
        /// <param name="type">发票类型</param>
        /// <returns></returns>
        public static void UnArchiveInvoice(Context ctx, IEnumerable<long> ids, InvoiceInfo.InvoiceType type)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes no archive number, only ids and type, unlike ArchiveInvoice.
                service.UnArchiveInvoice(ctx, ids, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取新的票据归档编码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="type">发票类型</param>
        /// <returns></returns>
        public static string GetNewArchiveNo(Context ctx, InvoiceInfo.InvoiceType type)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's new archive number string for the invoice type.
                return service.GetNewArchiveNo(ctx, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据组织获取默认扫描点数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static long GeiDefaultScanPointByOrg(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a long per organisation, as the service gives it.
                return service.GeiDefaultScanPointByOrg(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// systemKeyPara defaults to "HS_SystemParameter" and acctPolicyId to 0L. Both defaults
        /// reach the service as given, and the object result comes back uncast.
        /// </summary>
        public static object GetSystemParaData(Context ctx, long orgId, string paraKey, string systemKeyPara = "HS_SystemParameter", long acctPolicyId = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetSystemParaData(ctx, orgId, paraKey, systemKeyPara, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes only the context and returns nothing, so a failure reaches the caller only as an
        /// exception.
        /// </summary>
        public static void CreatePayKey(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.CreatePayKey(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查动态密码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool CheckDynamicCode(Context ctx, string code, int X, int outCodeLength)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // code, X and outCodeLength go to the service unchanged, and the boolean comes
                // back as the service decided it.
                return service.CheckDynamicCode(ctx, code, X, outCodeLength);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 手机端钱包工作台提交进银行的
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsonObj"></param>
        public static int InsertMobileSubmitBankData(Context ctx, JSONObject jsonObj)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the whole JSONObject in one call and returns the service's int.
                return service.InsertMobileSubmitBankData(ctx, jsonObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 提交付款扫码状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="qrCode"></param>
        public static int SelectMobileSubmitBankState(Context ctx, string qrCode)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's int for the qrCode string. This wrapper does not map the
                // number to any meaning.
                return service.SelectMobileSubmitBankState(ctx, qrCode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes qrCode and the int state on without range checks; void.
        /// </summary>
        public static void UpdateMobileSubmitBankState(Context ctx, string qrCode, int state)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.UpdateMobileSubmitBankState(ctx, qrCode, state);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #region 根据对公对私类型 判断该核算项目是否为属于该人的科目或下级科目

        /// <summary>
        /// 获取该核算项目是否为属于该人的科目
        /// </summary>
        /// <param name="type">对公，对私</param>
        /// <param name="faccountid">内部账户类型</param>
        /// <param name="fcurrentid">银行币别</param>
        /// <param name="fbookaccid">科目</param>
        /// <returns></returns>
        public static DynamicObjectCollection CheckaccoutIdIsSetAccounts(Context ctx, string type, long faccountid, long fcurrentid, long fbookaccid)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Four values go through in order: the type string, faccountid, fcurrentid and
                // fbookaccid. The three longs are positional, so swapping them compiles but
                // changes the request.
                return service.CheckaccoutIdIsSetAccounts(ctx, type, faccountid, fcurrentid, fbookaccid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 根据对公对私类型 判断该核算项目是否为属于该人的科目或下级科目

        /// <summary>
        /// 获取该核算项目是否为属于该人的科目
        /// </summary>
        /// <returns></returns>
        public static DynamicObject CheckInnerAccount(Context ctx, DynamicObjectCollection entryDetail, long payorgid, long settleOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The entry rows go to the service as one collection with payorgid and
                // settleOrgId, and the single DynamicObject returned is the service's.
                return service.CheckInnerAccount(ctx, entryDetail, payorgid, settleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 检查当前是否处于期末结账状态
        /// <summary>
        /// 检查当前是否处于期末结账状态
        /// </summary>
        /// <param name="acctSysId"></param>
        /// <param name="acctOrgId"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="curYear"></param>
        /// <param name="curPeriod"></param>
        /// <returns></returns>
        public static bool CheckIsNowCheckOut(Context ctx, long acctSysId, long acctOrgId, long acctPolicyId, int curYear, int curPeriod)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Year and period are int while system, organisation and policy are long. The flag
                // comes from the service.
                return service.CheckIsNowCheckOut(ctx, acctSysId, acctOrgId, acctPolicyId, curYear, curPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        /// <summary>
        /// The bank account ID list goes in one call, and the service returns a dictionary from
        /// long to a list of longs.
        /// </summary>
        public static Dictionary<long, List<long>> GetCurrencyId(Context ctx, List<long> bankAcntId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetCurrencyId(ctx, bankAcntId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes a System.Data.DataTable on with a table key, utype and an int type, and returns
        /// the service's rows.
        /// </summary>
        public static DynamicObjectCollection GetWriteOffBatchTableName(Context ctx, System.Data.DataTable databatch, string tablekey, string utype, int type)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetWriteOffBatchTableName(ctx, databatch, tablekey, utype, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #region 获取往来未核销余额
        /// <summary>
        /// 获取往来未核销余额 - 应付
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="settleOrgId"></param>
        /// <param name="contactUnitType"></param>
        /// <param name="contact">Number,Id</param>
        /// <param name="currencyId"></param>
        /// <returns></returns>
        public static decimal GetContactUnitAPBalance(Context ctx, long settleOrgId, string contactUnitType, NumberNameId contact, long currencyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // contact is a NumberNameId value. The decimal balance is returned without
                // rounding or adjustment here.
                return service.GetContactUnitAPBalance(ctx, settleOrgId, contactUnitType, contact, currencyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取往来未核销余额 - 应收
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="settleOrgId"></param>
        /// <param name="contactUnitType"></param>
        /// <param name="contact">Number,Id</param>
        /// <param name="currencyId"></param>
        /// <returns></returns>
        public static decimal GetContactUnitARBalance(Context ctx, long settleOrgId, string contactUnitType, NumberNameId contact, long currencyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Same arguments as the AP variant above but a separate service method.
                return service.GetContactUnitARBalance(ctx, settleOrgId, contactUnitType, contact, currencyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemID"></param>
        /// <param name="acctOrgID"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="cateGory"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetSysProfileKeyValue(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, string cateGory, string key)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Three IDs and two strings are passed on in order, and the service's string is
                // returned.
                return service.GetSysProfileKeyValue(ctx, acctSystemID, acctOrgID, acctPolicyId, cateGory, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 进行了期末结账的组织,组成账簿的所有组织都结账；success：Y
        /// </summary>
        /// <param name="acctSysId"></param>
        /// <param name="acctOrgIds"></param>
        /// <param name="acctPolicyIds"></param>
        /// <returns>如果都结账，返回true，否则返回false</returns>
        public static bool CheckOrgAllClosed(Context ctx, long acctSysId, List<long> acctOrgIds, List<long> acctPolicyIds)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Organisation and policy IDs travel as two separate lists. This wrapper does not
                // pair or align them before sending.
                return service.CheckOrgAllClosed(ctx, acctSysId, acctOrgIds, acctPolicyIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 随机读取多条单据，id数组会去重，不会出现重复读取
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="strFormId">元数据ID</param>
        /// <param name="lPkIds">内码数组</param>
        /// <returns>动态对象数组</returns>
        public static DynamicObject[] LoadObjects(Context ctx, string strFormId, long[] lPkIds)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The long array is passed on untouched. This wrapper does not sort it or remove
                // duplicates itself.
                return service.LoadObjects(ctx, strFormId, lPkIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取期间期间段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="policyId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static List<YearPeriod> GetYearPeriodByDates(Context ctx, long policyId, DateTime startDate, DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the YearPeriod items the service finds between the two dates for the
                // policy. The dates are passed on without time zone conversion.
                return service.GetYearPeriodByDates(ctx, policyId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过组织和Key获取物料ID
        /// </summary>
        /// <param name="mainOrgId"></param>
        /// <param name="mId"></param>
        /// <returns>物料ID</returns>
        public static long GetMaterialByMainOrgAndKey(Context ctx, long mainOrgId, long mId, string key)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // key is a string passed on with the organisation ID and mId, and the long result
                // comes back as it is.
                return service.GetMaterialByMainOrgAndKey(ctx, mainOrgId, mId, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 启用或禁用枚举值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="enumId">枚举类型id</param>
        /// <param name="itemValues">枚举值集合</param>
        /// <param name="isValid">是否有效</param>
        public static void SetEnumItemInvalid(Context ctx, string enumId, List<string> itemValues, bool isValid)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // isValid is passed on as given with the list of item values. Void, so a failure
                // reaches the caller only as an exception.
                service.SetEnumItemInvalid(ctx, enumId, itemValues, isValid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取表单扩展字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId"></param>
        /// <param name="strEntity"></param>
        /// <param name="strEntityTableName"></param>
        /// <returns></returns>
        public static List<Field> GetExtendFields(Context ctx, string strFormId, string strEntity = null, string strEntityTableName = null)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // strEntity and strEntityTableName both default to null and are passed on. The
                // list of Field metadata returned is the service's.
                return service.GetExtendFields(ctx, strFormId, strEntity, strEntityTableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取【外汇管理清单下推应付/付款单】中下推过来的采购订单的采购员
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcBillnos">原始单据编号集合</param>
        /// <param name="srcBillType">原始单据类型,FBILLTYPE</param>
        /// <returns></returns>
        public static Dictionary<string, List<long>> GetPurperseIDForER(Context ctx, List<string> srcBillnos, string srcBillType)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The result is kept in a local before being returned; the finally still runs
                // after the value is captured and before it reaches the caller.
                var result = service.GetPurperseIDForER(ctx, srcBillnos, srcBillType);
                return result;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取所有收款单状态为未审核的FID集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fbilltype">单据类型</param>
        /// <returns></returns>
        public static List<long> GetRecBillIdNotAuti(Context ctx, string fbilltype)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the bill type string on and returns a list of IDs.
                return service.GetRecBillIdNotAuti(ctx, fbilltype);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 公共服务方法，方便各个服务共用取组织现金账户
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static long GetDefCashAccount(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single-organisation overload that returns one account ID.
                var result = service.GetDefCashAccount(ctx, orgId);
                return result;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取现金账户,key是orgid 组织标识,value是通过组织标识获取"FSETTLEORGRELATION"表的默认结算账户值
        /// orgid不可以重复
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static Dictionary<long, long> GetDefCashAccount(Context ctx, List<long> orgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // List overload that returns a dictionary keyed by organisation ID. Duplicates in
                // the list are not removed here before it reaches the service.
                var result = service.GetDefCashAccount(ctx, orgId);
                return result;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 公共服务方法，方便各个服务共用取银行账户
        /// </summary>
        /// <param name="ctx"></param> 
        /// <param name="orgId"></param> 
        /// <param name="fInOrOut">FINORGANIZATIONID.收入或付款</param> 
        /// <param name="accountType">FINORGANIZATIONID.账号类型ID</param> 
        /// <returns></returns>
        public static Dictionary<long, Dictionary<long, long>> GetDefBankAccount(Context ctx, List<long> orgId, long fInOrOut, List<long> accountType)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns nested dictionaries with long keys at both levels. A single fInOrOut
                // value goes along with both the organisation list and the account type list.
                var result = service.GetDefBankAccount(ctx, orgId, fInOrOut, accountType);
                return result;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 公共服务方法，方便各个服务共用取银行账户
        /// </summary>
        /// <param name="ctx"></param> 
        /// <param name="orgId"></param> 
        /// <param name="fInOrOut">FINORGANIZATIONID.收入或付款</param> 
        /// <param name="accountType">FINORGANIZATIONID.账号类型ID</param> 
        /// <returns></returns>
        public static long GetDefBankAccount(Context ctx, long orgId, long fInOrOut, long accountType)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Scalar counterpart of the list overload: one organisation and one account type
                // in, one account ID back.
                var result = service.GetDefBankAccount(ctx, orgId, fInOrOut, accountType);
                return result;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 公共服务方法，默认账户赋值，通用方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="businessInfo">单据元数据</param>
        /// <param name="entryDic">单据分录行，分录分组字典，键值是分组的字段值</param>
        /// <param name="fInOrOut"></param>
        /// <param name="setType">赋值模式 0是直接按顺序赋值，1是账户为空的设默认值</param>
        /// <param name="bankAccountKey">银行账户字段</param>
        /// <param name="cashAccountKey">现金账户字段</param>
        /// <param name="settleTypeKey">结算方式字段</param>
        public static void SetDefAccount(Context ctx, BusinessInfo businessInfo, Dictionary<long, List<DynamicObject>> entryDic, long fInOrOut, int setType = 0,
            string bankAccountKey = "ACCOUNTID",
            string cashAccountKey = "CASHACCOUNT",
            string settleTypeKey = "SETTLETYPEID")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The field keys default to "ACCOUNTID", "CASHACCOUNT" and "SETTLETYPEID" and
                // setType to 0. All eight values go to the service in the order the parameters are
                // declared.
                service.SetDefAccount(ctx, businessInfo, entryDic, fInOrOut, setType, bankAccountKey, cashAccountKey, settleTypeKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Sends the SQL text to the service as given and returns its int result.
        /// </summary>
        public static int Execute(Context ctx, string strSql)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.Execute(ctx, strSql);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same forwarding as Execute, but returns rows instead of an int.
        /// </summary>
        public static DynamicObjectCollection ExecuteDynamicObject(Context ctx, string strSql)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.ExecuteDynamicObject(ctx, strSql);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认方案ID，框架有相似功能的方法，但是取权限不方便，特此提供
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filterSchemeFormId">方案表单ＩＤ</param>
        /// <returns></returns>
        public static string GetSchemeId(Context ctx, string filterSchemeFormId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the filter scheme form ID on and returns the service's scheme ID string.
                return service.GetSchemeId(ctx, filterSchemeFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 公共服务方法，获取所选业务类别的所有单据类型集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="bizPro"></param>
        /// <param name="bizType"></param>
        /// <returns></returns>
        public static List<EnumItem> GetBillTypeEnumItem(Context ctx, string formId, string bizPro, string bizType)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Three strings are passed on and a list of EnumItem comes back.
                return service.GetBillTypeEnumItem(ctx, formId, bizPro, bizType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认方案ID，框架有相似功能的方法，但是取权限不方便，特此提供
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId">表单ＩＤ</param>
        /// <returns></returns>
        public static string GetDefaultSchemeId(Context ctx, string formId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes a plain form ID, where GetSchemeId takes a filter scheme form ID; both
                // return a string.
                return service.GetDefaultSchemeId(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 更新银行流水清单中清单和结算单的执行信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="settleNo">银行结算号</param>
        /// <param name="excuteStateFilter">执行状态的过滤，如果为空则不进行此过滤</param>
        public static void SetBankCashFlowExcuteInfo(Context ctx, IEnumerable<string> settleNo, string excuteStateFilter)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // excuteStateFilter is required in this overload; the two-argument overload below
                // supplies an empty string instead.
                service.SetBankCashFlowExcuteInfo(ctx, settleNo, excuteStateFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 更新银行流水清单中清单和结算单的执行信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="settleNo">银行结算号</param>
        public static void SetBankCashFlowExcuteInfo(Context ctx, IEnumerable<string> settleNo)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Calls the service with "" as the filter, so this overload behaves like the
                // three-argument one called with an empty filter.
                service.SetBankCashFlowExcuteInfo(ctx, settleNo, "");
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 显示关联的回单
        /// 如果单据上存在ret标记.且内容为False 则设置查找语句.过滤出回单相关单据.否则不设置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="kdRetFlagKey"></param>
        /// <param name="listCollection"></param>
        /// <param name="formId"></param>
        /// <param name="pkList"></param>
        /// <returns></returns>
        public static ListShowParameter ShowAssociatedReceiptBill(Context ctx, string kdRetFlagKey, DynamicObjectCollection listCollection
            , string formId, List<long> pkList)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The flag key, row collection, form ID and primary key list go to the service,
                // and the ListShowParameter it builds is returned.
                return service.ShowAssociatedReceiptBill(ctx, kdRetFlagKey, listCollection, formId, pkList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取外部核算项目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgId"></param>
        /// <returns></returns>
        public static Hs_OutAcctgTable GetOutAcctgTable(Context ctx, long acctgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a single Hs_OutAcctgTable for the ID.
                return service.GetOutAcctgTable(ctx, acctgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取整数临时表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fids"></param>
        /// <returns></returns>
        public static string GetUdtIntTempTable(Context ctx, IEnumerable<long> fids)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // fids is an IEnumerable<long> passed on without being materialised, and the
                // string returned is the service's.
                return service.GetUdtIntTempTable(ctx, fids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 判断当前环境是否开启了成本库
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool EnableCostLibrary(Context ctx, long dimensionId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes dimensionId on and returns the service's flag.
                return service.EnableCostLibrary(ctx, dimensionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取已经开启成本库的财务组织
        /// </summary>
        /// <returns></returns>
        public static DynamicObjectCollection GetEnabledCostLibraryAcctOrg(Context ctx, long acctSysId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // category defaults to "HS" and is passed on.
                return service.GetEnabledCostLibraryAcctOrg(ctx, acctSysId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取已经开启的成本库年份
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgId">财务组织</param>
        /// <returns></returns>
        public static List<string> GetEnableCostLibraryYear(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The years come back as strings, not ints. systemKey defaults to "HS".
                return service.GetEnableCostLibraryYear(ctx, acctSystemId, acctOrgId, acctPolicyId, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取已经开启的成本库期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgId">财务组织</param>
        /// <param name="year">年份</param>
        /// <returns></returns>
        public static List<string> GetEnableCostLibraryPeriod(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId, int year, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year is an int input while the returned periods are strings. systemKey defaults
                // to "HS".
                return service.GetEnableCostLibraryPeriod(ctx, acctSystemId, acctOrgId, acctPolicyId, year, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取起始、结束年期(并返回两者间隔区间的集合)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgID"></param>
        /// <param name="startYear"></param>
        /// <param name="startPeriod"></param>
        /// <param name="endYear"></param>
        /// <param name="endPeriod"></param>
        /// <returns></returns>
        public static List<int> GetAcctgYearPeriodList(Context ctx, long acctSystemId, long acctOrgID, long acctPolicyId, int startYear, int startPeriod, int endYear, int endPeriod)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The four int bounds are positional: start year, start period, end year, end
                // period. Passing them in another order compiles but asks for a different range.
                return service.GetAcctgYearPeriodList(ctx, acctSystemId, acctOrgID, acctPolicyId, startYear, startPeriod, endYear, endPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 执行单据配置规则
        /// </summary>
        /// <param name="billObj">单据对象</param>
        /// <param name="fExecuteRule">规则编码数组，规则之间已号分隔</param>
        /// <param name="isNeedSave">是否需要保存</param>
        public static void ExeCutBillConfigDataRule(Context ctx, DynamicObject billObj, string formId, string fExecuteRule, bool isNeedSave = false)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // isNeedSave defaults to false. billObj is handed to the service with its form ID
                // and rule string.
                service.ExeCutBillConfigDataRule(ctx, billObj, formId, fExecuteRule, isNeedSave);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取正在结账的账簿
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetIsNowAccountingData(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context only; returns the service's rows.
                return service.GetIsNowAccountingData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 条件过滤：【【类别：等于 “支出单”】或【类别：等于 “付款单”】】
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="listCollection">单据集合</param>
        /// <param name="showParam">单据动态窗口</param>
        public static void ShowTradeDetailBill(Context ctx, DynamicObjectCollection listCollection, ref ListShowParameter showParam)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // showParam is ref, so the service may replace the caller's ListShowParameter
                // instance. After the call, the caller's variable holds whatever the service left
                // in it.
                service.ShowTradeDetailBill(ctx, listCollection, ref showParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 写入总账结账任务，不启用异步任务不写
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="taskCount"></param>
        public static void SetCalTaskCount(Context ctx, int taskCount)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the task count on; void.
                service.SetCalTaskCount(ctx, taskCount);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取参数配置的值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="category"></param>
        /// <param name="key"></param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        public static string GetHSSystemProfile(Context ctx, string category, string key, long acctgSystemId, long orgId, long acctPolicyId, string defvalue)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The argument order differs from most other wrappers: category and key come
                // before the three IDs, and defvalue comes last.
                return service.GetHSSystemProfile(ctx, category, key, acctgSystemId, orgId, acctPolicyId, defvalue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 更新计算任务的启动状态
        /// </summary>
        /// <param name="pause"></param>
        public static void UpdateQueueCalTaskStatus(Context ctx, bool pause)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // pause is passed on as it is; void.
                service.UpdateQueueCalTaskStatus(ctx, pause);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取组织主账簿币别
        /// </summary>
        /// <param name="acctSystemID"></param>
        /// <param name="accountOrgID"></param>
        /// <returns></returns>
        public static long GetCurrencyIDForMainAcctBook(Context ctx, long acctSystemID, long accountOrgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Looks up by accounting system and organisation. Compare
                // GetCurrencyIdForOrgSysMainAcctBook, which takes only the organisation.
                return service.GetCurrencyIDForMainAcctBook(ctx, acctSystemID, accountOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static long GetCurrencyIDByAcctBooKID(Context ctx, long iAcctBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Looks up by a single book ID and returns a long currency ID.
                return service.GetCurrencyIDByAcctBooKID(ctx, iAcctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取币种的小数位
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="currencyID"></param>
        /// <returns>币种的小数位</returns>
        public static int GetCurrencyDecimal(Context ctx, long currencyID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single-result overload; the out overload below also returns a price decimal
                // count.
                return service.GetCurrencyDecimal(ctx, currencyID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取币种的小数位
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lVoucherId"></param>
        /// <returns>币种的小数位</returns>
        public static int GetCurrencyDigitByVchId(Context ctx, long lVoucherId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Looks up by voucher ID instead of currency ID.
                return service.GetCurrencyDigitByVchId(ctx, lVoucherId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取币种的小数位
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="currencyID"></param>
        /// <returns>币种的小数位</returns>
        public static int GetCurrencyDecimal(Context ctx, long currencyID, out int priceDecimal)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // priceDecimal is an out argument assigned by the service call. If the call
                // throws, the exception leaves before the caller can read it.
                return service.GetCurrencyDecimal(ctx, currencyID, out priceDecimal);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取币种数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="currencyID"></param>
        /// <returns>币种数据</returns>
        public static DynamicObjectCollection GetCurrencyData(Context ctx, long currencyID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns rows for one currency ID.
                return service.GetCurrencyData(ctx, currencyID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取单据的日志记录数量
        /// 日志查看有权限控制，如果需要得到符合权限的数量结果，使用此方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static int GetMatchLogCounts(Context ctx, string fid, string formId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // fid is a string here, not a long, and is passed on unchanged with the form ID.
                return service.GetMatchLogCounts(ctx, fid, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取总账、出纳、应收、应付、成本，最后一次关闭会计期间
        /// </summary>
        /// <param name="orgList"></param>
        /// <param name="sCategory">账簿类型</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetLastestCloseAcctDate(Context ctx, List<long> orgList, string sCategory)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The organisation list and the category go to the service in one call.
                return service.GetLastestCloseAcctDate(ctx, orgList, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 函数GetAccountBookCurrentYearPeriod
        /// 获取账簿的当前年，当前期间
        /// 参数：ctx――――――――――WEB上文对象
        /// accountBookID――――账簿ID
        /// 返回值：int[]| [0]:当前年，[1]:当前期间|
        /// </summary>
        public static int[] GetAccountBookCurrentYearPeriod(Context ctx, long accountBookID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's int array without reading or reshaping it.
                return service.GetAccountBookCurrentYearPeriod(ctx, accountBookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 函数GetAccountBookCurrentYear
        /// 获取账簿的当前年
        /// 参数：ctx――――――――――WEB上文对象
        /// accountBookID――――账簿ID
        /// 返回值：int| 当前年|
        /// </summary>
        public static int GetAccountBookCurrentYear(Context ctx, long accountBookID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Same service method that GetStartEndDateOfCurPeriod calls on its own proxy;
                // calling this wrapper opens a separate proxy.
                return service.GetAccountBookCurrentYear(ctx, accountBookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAccountBookCurrentPeriod
        /// 获取账簿的当前期间
        /// 参数：ctx――――――――――WEB上文对象
        /// accountBookID――――账簿ID
        /// 返回值：int| 当前期间|
        /// </summary>
        public static int GetAccountBookCurrentPeriod(Context ctx, long accountBookID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Together with GetAccountBookCurrentYear, this gives the year and period pair
                // that GetStartEndDateOfCurPeriod checks for values of zero or less.
                return service.GetAccountBookCurrentPeriod(ctx, accountBookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取所选组织默认账簿的当前期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="currentOrgID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        public static void GetCurrentPeriodOfDefaultAccountSystem(Context ctx, long currentOrgID, out DateTime beginDate, out DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The public name differs from the service method it calls,
                // GetPeriodOfDefaultAccSys. The GetPeriodOfDefaultAccSys wrapper further down
                // calls the same service method with the same arguments.
                service.GetPeriodOfDefaultAccSys(ctx, currentOrgID, out beginDate, out endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取账簿中指定年、期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iAcctBookID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static Tuple<int, int> GetYearPeriodByDate(Context ctx, long iAcctBookID, DateTime dt)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The locals start at 0 and are then assigned by the out call. The tuple packs
                // year as Item1 and period as Item2.
                int year = 0;
                int period = 0;
                service.GetYearPeriodByDate(ctx, iAcctBookID, dt, out year, out period);
                return new Tuple<int, int>(year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetYearPeriodByDate
        /// 获取指定日期时指定账簿所处的会计年度和会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// iAcctBookID――――――会计账簿的内码
        /// dt――――――――――――日期
        /// 返回值：Year――――――会计年度
        /// Period――――――会计期间
        /// ------v5.0暂不支持------
        /// </summary>
        public static void GetYearPeriodByDate(Context ctx, long iAcctBookID, DateTime dt, out int Year, out int Period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Out-parameter form of the tuple overload above; both call the same service
                // method.
                service.GetYearPeriodByDate(ctx, iAcctBookID, dt, out Year, out Period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetYearPeriodByDate
        /// 获取某日期跨越指定账簿的所有年度和会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// iAcctBookID――――――会计账簿的内码
        /// StartDate――――――日期
        /// EndDate――――――日期
        /// 返回值：Year――――――会计年度
        /// Period――――――会计期间
        /// ------v5.0暂不支持------
        /// </summary>
        public static void GetYearPeriodByDate(Context ctx, long iAcctBookID, DateTime StartDate, DateTime EndDate, out int Year, out int Period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Range overload: two dates go in, but a single year and a single period come out.
                service.GetYearPeriodByDate(ctx, iAcctBookID, StartDate, EndDate, out Year, out Period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回会计年份、会计期间对应的起止日期
        /// </summary>
        /// <returns></returns>
        public static Tuple<DateTime, DateTime> GetDateByYearPeriod(Context ctx, long AcctBookID, int Year, int Period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                DateTime StartDate, EndDate;
                // Raw start and end from the service, before any conversion.
                service.GetDateByYearPeriod(ctx, AcctBookID, Year, Period, out StartDate, out EndDate);
                // Each date is passed through ctx.SystemTimeZone.ConvertTime with the current
                // user's time zone. This overload can therefore return values different from the
                // out overload below, which hands back the service dates unconverted.
                var startDate = ctx.SystemTimeZone.ConvertTime(StartDate, ctx.CurrentUserTimeZone);
                var endDate = ctx.SystemTimeZone.ConvertTime(EndDate, ctx.CurrentUserTimeZone);
                return new Tuple<DateTime, DateTime>(startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回会计年份、会计期间对应的起止日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="AcctBookID">账簿ID</param>
        /// <param name="Year">年份</param>
        /// <param name="Period">期间</param>
        /// <param name="StartDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        public static void GetDateByYearPeriod(Context ctx, long AcctBookID, int Year, int Period, out DateTime StartDate, out DateTime EndDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // No time zone conversion here, unlike the tuple overload above.
                service.GetDateByYearPeriod(ctx, AcctBookID, Year, Period, out StartDate, out EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据账簿获取年期数据集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iBookID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetYearPeriodDataByAcctBook(Context ctx, long iBookID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns rows of year and period data for one book.
                return service.GetYearPeriodDataByAcctBook(ctx, iBookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取能取到对应年度的存货核算会计政策的账簿期间数据
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="orgID">组织</param>
        /// <param name="iYear">年</param>
        /// <param name="strSystemKey">子系统</param>
        /// <returns>对应账簿期间数据</returns>
        public static DynamicObjectCollection GetYPDataByAcctBKAndDate(Context ctx, long orgID, int iYear, string strSystemKey = "GL")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // strSystemKey defaults to "GL" here, while many other wrappers in this class
                // default to "HS".
                return service.GetYPDataByAcctBKAndDate(ctx, orgID, iYear, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回所选组织默认账簿的当前年度会计期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rootCurrentOrgID"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        public static void GetDefAcctYearPeriod(Context ctx, long rootCurrentOrgID, out int year, out int period, string strSystemKey = "GL")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year and period are out values assigned by the service. strSystemKey defaults to
                // "GL".
                service.GetDefAcctYearPeriod(ctx, rootCurrentOrgID, out year, out period, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回所选组织的当前年度会计期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountSystemID"></param>
        /// <param name="rootCurrentOrgID"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        public static void GetDefAcctYearPeriod(Context ctx, long accountSystemID, long rootCurrentOrgID, out int year, out int period, string strSystemKey = "GL")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Adds accountSystemID before the organisation. A call that passes only an
                // organisation ID followed by the two outs binds to the previous overload.
                service.GetDefAcctYearPeriod(ctx, accountSystemID, rootCurrentOrgID, out year, out period, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回会计体系所选组织默认账簿的当前年度会计期间
        /// 优先参数引导中的开启期间作为当前会话期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountSystemID"></param>
        /// <param name="accountOrgID"></param>
        /// <returns></returns>
        public static JSONObject GetDefAcctYearPeriod(Context ctx, long accountSystemID, long accountOrgID, string strSystemKey = "GL")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a JSONObject instead of out values. GetDefAcctYearPeriod(ctx, systemId,
                // orgId) binds here, while (ctx, orgId, out y, out p) binds to the first out
                // overload.
                return service.GetDefAcctYearPeriod(ctx, accountSystemID, accountOrgID, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回当前期间的下个期间的起、止日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountSystemID"></param>
        /// <param name="accountOrgID"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        /// <param name="dateBeg"></param>
        /// <param name="dateEnd"></param>
        public static void GetPeriodDateNext(Context ctx, long accountSystemID, long accountOrgID, int year, int period, out DateTime dateBeg, out DateTime dateEnd)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year and period are inputs; dateBeg and dateEnd are outputs assigned by the
                // service.
                service.GetPeriodDateNext(ctx, accountSystemID, accountOrgID, year, period, out dateBeg, out dateEnd);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetPeriodOfDefaultAccSys
        /// 返回当前组织对应的默认会计体系在当前系统时间所 在的会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// currentOrgID――――――organizationInfo.getCurrentOrgID()
        /// 返回值：year―――――――年度
        /// quarter――――――季度
        /// period――――――期间
        /// dateBeg――――――起始日期
        /// dateEnd――――――截止日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="currentOrgID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        public static void GetPeriodOfDefaultAccSys(Context ctx, long currentOrgID, out DateTime beginDate, out DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Same service method that GetCurrentPeriodOfDefaultAccountSystem calls, with the
                // same arguments.
                service.GetPeriodOfDefaultAccSys(ctx, currentOrgID, out beginDate, out endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetPeriodDate
        /// 返回会计体系在当前系统时间所 在的会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// accountSystemID希望操作的账簿
        /// 返回值：year―――――――年度
        /// quarter――――――季度
        /// period――――――期间
        /// dateBeg――――――起始日期
        /// dateEnd――――――截止日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountOrgID"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        /// <param name="dateBeg"></param>
        /// <param name="dateEnd"></param>
        public static void GetPeriodDate(Context ctx, long accountOrgID, int year, int period, out DateTime dateBeg, out DateTime dateEnd)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Organisation-only overload; the out dates are assigned by the service.
                service.GetPeriodDate(ctx, accountOrgID, year, period, out dateBeg, out dateEnd);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetPeriodDate
        /// 返回会计体系在当前系统时间所 在的会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// accountSystemID规则
        /// 返回值：year―――――――年度
        /// quarter――――――季度
        /// period――――――期间
        /// dateBeg――――――起始日期
        /// dateEnd――――――截止日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountSystemID"></param>
        /// <param name="accountOrgID"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        /// <param name="dateBeg"></param>
        /// <param name="dateEnd"></param>
        public static void GetPeriodDate(Context ctx, long accountSystemID, long accountOrgID, int year, int period, out DateTime dateBeg, out DateTime dateEnd)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Adds the accounting system ID in front of the organisation ID; otherwise the
                // same out pattern as the overload above.
                service.GetPeriodDate(ctx, accountSystemID, accountOrgID, year, period, out dateBeg, out dateEnd);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回会计体系在指定年份期间、季度、 期间所到的会计期间起始和开始日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="year">年度</param>
        /// <param name="period">期间</param>
        /// <returns>返回的起止日期不带时区</returns>
        [Description("建议使用GetPeriodDateByAcctPolicy来代替，直接返回开始日期和结束日期元组")]
        public static JSONObject GetPeriodDate(Context ctx, long acctPolicyId, int year, int period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns JSON. The Description attribute on this overload points callers to
                // GetPeriodDateByAcctPolicy, which returns a tuple instead.
                return service.GetPeriodDate(ctx, acctPolicyId, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 会计期间：start_date--->end_date
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public static Tuple<DateTime?, DateTime?> GetPeriodDateByAcctPolicy(Context ctx, long acctPolicyId, int year, int period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The tuple items are nullable DateTime, so either date may come back null.
                return service.GetPeriodDateByAcctPolicy(ctx, acctPolicyId, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回会计体系默认会计日历当前期间的下个期间起止日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="year">年度</param>
        /// <param name="period">期间</param>
        /// <returns>返回的起止日期不带时区</returns>
        public static JSONObject GetPeriodDateNext(Context ctx, long acctPolicyId, int year, int period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // JSON counterpart of the out-parameter GetPeriodDateNext, keyed by policy instead
                // of system and organisation.
                return service.GetPeriodDateNext(ctx, acctPolicyId, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetSystemStartYearPeriod
        /// 返回会计体系在当前系统时间所 在的会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// accountSystemID希望操作的账簿
        /// 返回值：year―――――――年度
        /// quarter――――――季度
        /// period――――――期间
        /// dateBeg――――――起始日期
        /// dateEnd――――――截止日期
        /// </summary>
        /// <param name="acctSystemID">会计体系内码</param>
        /// <param name="acctOrgID">业务组织内码</param>
        /// <returns></returns>
        public static JSONObject GetSystemStartYearPeriod(Context ctx, long acctSystemID, long acctOrgID, string strSystemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // strSystemKey defaults to "HS" and is passed on.
                return service.GetSystemStartYearPeriod(ctx, acctSystemID, acctOrgID, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetSystemStartYearPeriod，增加一个参数
        /// 返回会计体系在当前系统时间所 在的会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// accountSystemID希望操作的账簿
        /// 返回值：year―――――――年度
        /// quarter――――――季度
        /// period――――――期间
        /// dateBeg――――――起始日期
        /// dateEnd――――――截止日期
        /// </summary>
        /// <param name="acctSystemID">会计体系内码</param>
        /// <param name="acctOrgID">业务组织内码</param>
        /// <returns></returns>
        public static JSONObject GetSystemStartYearPeriod(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, string strSystemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Adds acctPolicyId between the organisation and the system key; otherwise the
                // same forwarding.
                return service.GetSystemStartYearPeriod(ctx, acctSystemID, acctOrgID, acctPolicyId, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数 GetSystemCurYearPeriod
        /// 返回会计体系在当前系统时间所 在的会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// accountSystemID希望操作的账簿
        /// 返回值：year―――――――年度
        /// quarter――――――季度
        /// period――――――期间
        /// dateBeg――――――起始日期
        /// dateEnd――――――截止日期
        /// </summary>
        /// <param name="acctSystemID">会计体系内码</param>
        /// <param name="acctOrgID">业务组织内码</param>
        /// <returns></returns>
        public static JSONObject GetSystemCurYearPeriod(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, string strSystemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Same parameter list as the policy-aware GetSystemStartYearPeriod, but a
                // different service method.
                return service.GetSystemCurYearPeriod(ctx, acctSystemID, acctOrgID, acctPolicyId, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes one YearPeriodParameters object and returns one YearPeriod, both passed through
        /// without change.
        /// </summary>
        public static YearPeriod GetYearPeriodInfo(Context ctx, YearPeriodParameters para)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetYearPeriodInfo(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取年期个数
        /// 该日期区间开始应该往前推，结束应该往后推
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="policyID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static int GetPeriodCountOfPolicyByDate(Context ctx, long policyID, DateTime beginDate, DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's int count for the policy and date range.
                return service.GetPeriodCountOfPolicyByDate(ctx, policyID, beginDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据会计政策获取会计期间信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="policyID"></param>
        /// <param name="date"></param>
        /// <returns>键值对中的年期信息是带有时区的</returns>
        public static JSONObject GetYearPeriodInfoByPolicy(Context ctx, long policyID, DateTime? date)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // date is nullable and is passed on as given, including null.
                return service.GetYearPeriodInfoByPolicy(ctx, policyID, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回会计年度和会计期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="calendaId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static JSONObject GetYearPeriod(Context ctx, long calendaId, DateTime? date = null)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // date defaults to null, and that null reaches the service unchanged when omitted.
                return service.GetYearPeriod(ctx, calendaId, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前日期起始的年度的第一天
        /// 例如当前是2011-11-11，则返回 2011-1-1
        /// </summary>
        /// <param name="acctPolicyId">会计政策ID</param>
        /// <param name="date">当前日期</param>
        /// <returns></returns>
        public static DateTime GetStartDateInAcctYear(Context ctx, long acctPolicyId, DateTime date)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the policy and date on and returns the service's DateTime.
                return service.GetStartDateInAcctYear(ctx, acctPolicyId, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAccountPeriod
        /// 获取指定年度的所有会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// year――――――――――年度
        /// accountBook―――账簿内码
        /// accountCalendar―年度规则
        /// isAdjustPeriod――是否包括调整期
        /// isOpen――――――是否只选启用的期间
        /// 返回值：期间集
        /// 多核算体系未升级
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="year"></param>
        /// <param name="accountBook"></param>
        /// <param name="accountCalendar"></param>
        /// <param name="isAdjustPeriod"></param>
        /// <param name="isOpen"></param>
        /// <param name="IsCtrPeriod"></param>
        /// <returns></returns>
        public static List<string> GetAccountPeriod(Context ctx, string year, long accountBook = 0L, long accountCalendar = 0L, bool isAdjustPeriod = false, bool isOpen = false, bool IsCtrPeriod = false)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year is a string here. accountBook and accountCalendar default to 0L and the
                // three flags to false, and all are passed on.
                return service.GetAccountPeriod(ctx, year, accountBook, accountCalendar, isAdjustPeriod, isOpen, IsCtrPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAccountPeriod
        /// 获取指定年度的所有会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// year――――――――――年度
        /// acctSystemId——核算体系ID
        /// acctOrgId—业务组织ID
        /// isCtrPeriod――显示所有期间（还是）
        /// 返回值：期间集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="isCtrPeriod"></param>
        /// <param name="year"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgId"></param>
        /// <returns></returns>
        public static List<string> GetAccountPeriod(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId, int year, bool isCtrPeriod = false, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year is an int here but a string in the overload above. systemKey defaults to
                // "HS".
                return service.GetAccountPeriod(ctx, acctSystemId, acctOrgId, acctPolicyId, year, isCtrPeriod, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAdjustPeriod
        /// 获取调整期期间段
        /// 参数：ctx――――――上下文
        /// accountBook――账簿
        /// year－年度
        /// isOpen――-是否只选启用的期间
        /// 返回值：期间集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <param name="year"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public static List<String> GetAdjustPeriod(Context ctx, long accountBook, String year, bool isOpen = false)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // isOpen defaults to false; year is a string.
                return service.GetAdjustPeriod(ctx, accountBook, year, isOpen);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAcctYear
        /// 获取会计年度
        /// 参数：ctx――――――上下文对象
        /// accountBook――账簿ID
        /// accountCalendar－年度规则ID
        /// IsCtrYear――IsCtrYear =false获取所有;IsCtrYear =true获取已开启
        /// 返回值：列表
        /// 多核算体系未升级
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <param name="accountCalendar"></param>
        /// <param name="IsCtrYear"></param>
        /// <returns></returns>
        public static List<string> GetAcctYear(Context ctx, long accountBook = 0L, long accountCalendar = 0L, bool IsCtrYear = false)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // All three arguments after ctx are optional: the two IDs default to 0L and
                // IsCtrYear to false.
                return service.GetAcctYear(ctx, accountBook, accountCalendar, IsCtrYear);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAcctYear
        /// 获取会计年度
        /// 参数：ctx――――――上下文对象
        /// acctSystemId――核算体系ID
        /// acctOrgId－业务组织ID
        /// isCtrYear――IsCtrYear =false获取所有;IsCtrYear =true获取已开启
        /// 返回值：列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgId"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="isCtrYear"></param>
        /// <returns></returns>
        public static List<string> GetAcctYear(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId, bool isCtrYear = false, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // GetAcctYear(ctx, 1L, 2L) binds to the previous overload, because this one needs
                // three long arguments before the optional flag.
                return service.GetAcctYear(ctx, acctSystemId, acctOrgId, acctPolicyId, isCtrYear, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数AcctYearEndDate
        /// 获取会计年度的期末日期
        /// 参数：ctx――――――上下文对象
        /// accountBook――账簿
        /// year————年度
        /// accountCalendar－年度规则
        /// 返回值：期末日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="year"></param>
        /// <param name="accountBook"></param>
        /// <param name="accountCalendar"></param>
        /// <returns></returns>
        public static DateTime AcctYearEndDate(Context ctx, long year, long accountBook = 0L, long accountCalendar = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year is a long here, while other year parameters in this class are int or
                // string.
                return service.AcctYearEndDate(ctx, year, accountBook, accountCalendar);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取账簿开始日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <returns></returns>
        public static DateTime AcctBookStartDate(Context ctx, long accountBook)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's start date for the book, unconverted.
                return service.AcctBookStartDate(ctx, accountBook);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据账簿和年度规则获取开启的所有年、期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <param name="accountCalendar"></param>
        /// <returns></returns>
        public static List<string> GetAcctYearAndPeriod(Context ctx, long accountBook = 0L, long accountCalendar = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Both IDs default to 0L and are passed on.
                return service.GetAcctYearAndPeriod(ctx, accountBook, accountCalendar);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据账簿和年度规则获取年、期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <param name="accountCalendar"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAcctBookYearAndPeriod(Context ctx, long accountBook = 0L, long accountCalendar = 0L)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a string-to-string dictionary; both IDs default to 0L.
                return service.GetAcctBookYearAndPeriod(ctx, accountBook, accountCalendar);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetSystemProfile
        /// 获取知识系统参数实例的值
        /// 参数：ctx――――――上下文对象
        /// accountBookID――账簿ID
        /// category――——参数实例的类型
        /// key―――――-参数实例的关键字
        /// defValue－参数实例关键字的默认值
        /// 返回值：参数实例关键字所对应的值
        /// 多核算体系未升级
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBookID"></param>
        /// <param name="category"></param>
        /// <param name="key"></param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        public static string GetSystemProfile(Context ctx, long accountBookID, String category, String key, String defvalue)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // defvalue is sent to the service rather than applied here when the lookup is
                // empty.
                return service.GetSystemProfile(ctx, accountBookID, category, key, defvalue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取主账簿的系统参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="category"></param>
        /// <param name="key"></param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        public static string GetSystemProfileForMainAcctBook(Context ctx, String category, String key, String defvalue)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes no book ID; only category, key and defvalue are sent.
                return service.GetSystemProfileForMainAcctBook(ctx, category, key, defvalue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="acctBookId">账簿</param>
        /// <param name="cateGory">参数优先级类别</param>
        /// <param name="parementerName">参数名称</param>
        /// <returns>true:启用，false:禁用</returns>
        public static bool GetBASSystemParam(Context ctx, Int64 orgId, Int64 acctBookId, String cateGory, String parementerName)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Overload with a book ID; returns the service's flag.
                return service.GetBASSystemParam(ctx, orgId, acctBookId, cateGory, parementerName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="cateGory">参数优先级类别</param>
        /// <param name="parementerName">参数名称</param>
        /// <param name="isDefaultTrue">是否默认为true,如果调用者只需要"是"的参数为true</param>
        /// <returns>true:启用，false:禁用</returns>
        public static bool GetBASSystemParam(Context ctx, Int64 orgId, String cateGory, String parementerName, bool isDefaultTrue = false)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Overload without a book ID. isDefaultTrue defaults to false and is passed on.
                return service.GetBASSystemParam(ctx, orgId, cateGory, parementerName, isDefaultTrue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <param name="ctx">上下文</param>
        /// <param name="acctBookId">账簿</param>
        /// <param name="parameterObjId">参数对象</param>
        /// <param name="parameterName">参数名称</param>
        /// <returns></returns>
        public static object GetParamter(Context ctx, long acctBookId, String parameterObjId, String parameterName)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns object, so callers convert the value themselves or use the generic
                // overload below.
                return service.GetParamter(ctx, acctBookId, parameterObjId, parameterName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <param name="accountOrgId"></param>
        /// <param name="parameterObjId"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static object GetParamter(Context ctx, long acctBookId, long accountOrgId, String parameterObjId, String parameterName)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Adds the organisation ID between the book ID and the parameter object ID.
                return service.GetParamter(ctx, acctBookId, accountOrgId, parameterObjId, parameterName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取泛型系统参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <param name="parameterObjId"></param>
        /// <param name="parameterName"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static T GetParamter<T>(Context ctx, long acctBookId, String parameterObjId, String parameterName, T defValue = default(T))
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // T flows through to the service's generic method. defValue defaults to
                // default(T), for example 0 for int, false for bool and null for reference types.
                return service.GetParamter<T>(ctx, acctBookId, parameterObjId, parameterName, defValue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否按明细核算成本
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <returns></returns>
        public static bool IsDetailCostByAcctSystem(Context ctx, long acctSystemId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Keyed by accounting system; IsDetailCostByAcctPolicy below takes a policy ID
                // instead.
                return service.IsDetailCostByAcctSystem(ctx, acctSystemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="cateGory"></param>
        /// <param name="acctBookId"></param>
        /// <param name="orgId"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string GetParamterByCtgOrgAcct(Context ctx, string cateGory, long acctBookId, long orgId, string sKey)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single-organisation overload that returns a string; the list overload below
                // returns rows.
                return service.GetParamterByCtgOrgAcct(ctx, cateGory, acctBookId, orgId, sKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 基础资料类型获取参数（注：此方法只限基础资料科目使用）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList">财务组织种类</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSystermStartDateByOrgList(Context ctx, List<long> orgList)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the organisation list on and returns rows.
                return service.GetSystermStartDateByOrgList(ctx, orgList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取系统参数（可以批量）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="cateGory"></param>
        /// <param name="acctBookId"></param>
        /// <param name="orgList"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetParamterByCtgOrgAcct(Context ctx, string cateGory, long acctBookId, List<long> orgList, string sKey)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Batch overload: the whole organisation list goes in one call over one proxy.
                return service.GetParamterByCtgOrgAcct(ctx, cateGory, acctBookId, orgList, sKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetSystemProfile
        /// 返回指定账簿，指定类型的共享参数集合
        /// 参数：ctx――――――上下文对象
        /// accountBookID――账簿ID
        /// category———知识参数实例的类型
        /// 返回值：业务知识的列表
        /// SELECCT Fkey,FVALUE,FORGID
        /// FROM T_BAS_ORGDEFINEDPARAMSVALUE
        /// WHERE FACCOUNTBOOKID = accountBookID
        /// AND Fcategory = category
        /// 多核算体系未升级
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBookID"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSystemProfile(Context ctx, long accountBookID, String category)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Two-argument form without key or default value, returning rows instead of one
                // string.
                return service.GetSystemProfile(ctx, accountBookID, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否按明细核算成本
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctPolicyId"></param>
        /// <returns></returns>
        public static bool IsDetailCostByAcctPolicy(Context ctx, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Policy-keyed counterpart of IsDetailCostByAcctSystem.
                return service.IsDetailCostByAcctPolicy(ctx, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织是否按照产品分配分摊
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctOrgId"></param>
        /// <returns></returns>
        public static SecondaryAlloType GetSecondaryAlloTypeSysPara(Context ctx, long acctOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the SecondaryAlloType value the service produces for the organisation.
                return service.GetSecondaryAlloTypeSysPara(ctx, acctOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否开启了分表
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool EnableSplitTable(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context only; returns the service's flag.
                return service.EnableSplitTable(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 存货核算参数 - 报表-汇总表列表物料汇总方式   1 基本调用模式 2 优化调用模式
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static string GetReportFilterMatieralMode(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the mode as a string, not as an int or an enum.
                return service.GetReportFilterMatieralMode(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAccountBookCloseInit
        /// 获取期末结账是否结束初始化
        /// 参数：ctx――――――――――WEB上文对象
        /// accountBookID――账簿ID
        /// 返回值：Boolean
        /// ------未升级、请勿使用---　
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBookID"></param>
        /// <returns></returns>
        public static bool GetAccountBookCloseInit(Context ctx, long accountBookID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the book ID on and returns the flag.
                return service.GetAccountBookCloseInit(ctx, accountBookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取年度期间是否已经结束初始化
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIDOrFAccountBookID"></param>
        /// <param name="key"></param>
        /// <param name="filedKey">key的类型</param>
        /// <returns></returns>
        public static bool IsEndInit(Context ctx, long orgIDOrFAccountBookID, string key, string filedKey = "FACCOUNTBOOKID")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // filedKey defaults to "FACCOUNTBOOKID". The same long value is sent whatever
                // filedKey says.
                return service.IsEndInit(ctx, orgIDOrFAccountBookID, key, filedKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 增加系统类别以满足账簿多主键的条件
        /// 根据公司内存模型中的多账簿方案进行处理（缓存）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strCategory"></param>
        /// <param name="acctgOrgId"></param>
        /// <returns></returns>
        public static bool IsEndInit(Context ctx, string strCategory, long acctgOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The (ctx, string, long) order distinguishes this overload from the (ctx, long,
                // string, string) form above.
                return service.IsEndInit(ctx, strCategory, acctgOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 增加系统类别以满足采用核算体系及会计政
        /// 策的条件。
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgOrgId"></param>
        /// <param name="acctgSysId"></param>
        /// <param name="strCategory"></param>
        /// <returns></returns>
        public static bool IsEndInit(Context ctx, long acctgOrgId, long acctgSysId, string strCategory)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // With three arguments after ctx and a string third, IsEndInit(ctx, 1L, 2L, "HS")
                // binds here, because the next overload needs a long in that position.
                return service.IsEndInit(ctx, acctgOrgId, acctgSysId, strCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 增加系统类别以满足采用核算体系的条件。
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctgOrgId"></param>
        /// <param name="acctgSysId"></param>
        /// <param name="acctPolicyId"></param>
        /// <param name="strCategory"></param>
        /// <returns></returns>
        public static bool IsEndInit(Context ctx, long acctgOrgId, long acctgSysId, long acctPolicyId, string strCategory = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Four-value form; strCategory defaults to "HS", so IsEndInit(ctx, org, sys,
                // policy) binds here.
                return service.IsEndInit(ctx, acctgOrgId, acctgSysId, acctPolicyId, strCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 如果isGenVch为true，表示已生成指定表单的凭证，否则，没有生成指定表单的凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static bool CheckHasGenVoucher(Context ctx, string formId, long billId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's flag for one form and bill.
                return service.CheckHasGenVoucher(ctx, formId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断来源单据是否需要生成凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool JudgeIsGenerateVoucher(Context ctx, string sFSourrcebillKey, long lFSourceBillID)
        {
            // Starts false but is overwritten by the service result. A thrown exception leaves the
            // method after the finally, so false is never returned for a failed call.
            bool result = false;
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                result = service.JudgeIsGenerateVoucher(ctx, sFSourrcebillKey, lFSourceBillID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 判断来源单据是否需要生成凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<long, bool> JudgeIsGenerateVoucher(Context ctx, string sFSourrcebillKey, IEnumerable<long> lstFSourceBillID)
        {
            // The empty dictionary created here is replaced by the service's dictionary, and it is
            // never returned after an exception.
            Dictionary<long, bool> result = new Dictionary<long, bool>();
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                // The bill IDs are an IEnumerable passed on without being materialised.
                result = service.JudgeIsGenerateVoucher(ctx, sFSourrcebillKey, lstFSourceBillID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        public static string GetHaveMakeVchPermissionSystemID(Context ctx)
        {
            // Uses IPermissionService rather than ICommonService, with the same acquire-and-close
            // pattern.
            IPermissionService service = ServiceFactory.GetService<IPermissionService>(ctx);

            try
            {
                return service.GetHaveMakeVchPermissionSystemID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// IPermissionService again; returns the service's string.
        /// </summary>
        public static string GetHaveQueryGlVchPermissionSystemID(Context ctx)
        {
            IPermissionService service = ServiceFactory.GetService<IPermissionService>(ctx);

            try
            {
                return service.GetHaveQueryGlVchPermissionSystemID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// IPermissionService again; context only.
        /// </summary>
        public static string GetHaveQueryBizVchPermissionSystemID(Context ctx)
        {
            IPermissionService service = ServiceFactory.GetService<IPermissionService>(ctx);

            try
            {
                return service.GetHaveQueryBizVchPermissionSystemID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// IPermissionService again; context only.
        /// </summary>
        public static string GetHaveQueryVchBuilRptPermissionSystemID(Context ctx)
        {
            IPermissionService service = ServiceFactory.GetService<IPermissionService>(ctx);

            try
            {
                return service.GetHaveQueryVchBuilRptPermissionSystemID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数IsExistAdjustVoucher
        /// 检查会计体系编码在基础设置中是否存在
        /// 参数：ctx―――――――――――WEB上文对象
        /// accountBook――已开启的会计簿
        /// year————年度
        /// adjustPeriod―调整期
        /// 返回值：存在返回true,不存在有误返回false
        /// ―――――暂不支持不同核算体系的调整期――――
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <param name="year"></param>
        /// <param name="adjustPeriod"></param>
        /// <returns></returns>
        public static bool IsExistAdjustVoucher(Context ctx, long accountBook, int year, int adjustPeriod)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year and adjustPeriod are ints; returns the service's flag.
                return service.IsExistAdjustVoucher(ctx, accountBook, year, adjustPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查业务单据列表中对应单据是否存在关联凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bizBillFormKey"></param>
        /// <param name="billPKIDs"></param>
        /// <param name="acctBookList"></param>
        /// <returns></returns>
        public static Dictionary<long, bool> CheckBizBillHasVoucher(Context ctx, string bizBillFormKey, IEnumerable<long> billPKIDs, List<long> acctBookList)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns one flag per bill ID. billPKIDs is an enumerable and acctBookList a
                // list, both passed on as given.
                return service.CheckBizBillHasVoucher(ctx, bizBillFormKey, billPKIDs, acctBookList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取接组织默认账簿
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountOrgID"></param>
        /// <returns></returns>
        public static long GetDefaultAcctBookForOrg(Context ctx, long accountOrgID, bool isAdjustPeriod)
        {
            long result;

            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // result is assigned only here. The return after the finally is reached only when
                // this line has completed, since an exception skips it.
                result = service.GetDefaultAcctBookForOrg(ctx, accountOrgID, isAdjustPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 假如accountOrgID为Null或 0,返回当前上下文的主业务组织的默认账簿
        /// 否则返回accountOrgID的默认账簿
        /// 获取财务组织默认的账簿
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="accountOrgID">财务组织，会计核算组织</param>
        /// <returns></returns>
        public static long GetMainAcctBookForOrg(Context ctx, long accountOrgID)
        {
            long result;
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                // Same assign-then-return shape as GetDefaultAcctBookForOrg.
                result = service.GetMainAcctBookForOrg(ctx, accountOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 函数GetMainAcctBookForOrg
        /// 获取接组织默认账簿
        /// 参数：accountOrgID-财务组织,isAdjustPeriod-是否是调整期
        /// 返回值：账簿内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountOrgID"></param>
        /// <param name="isAdjustPeriod"></param>
        /// <returns></returns>
        public static long GetMainAcctBookForOrg(Context ctx, long accountOrgID, bool isAdjustPeriod)
        {
            long result;

            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Adds isAdjustPeriod. GetMainAcctBookForOrg(ctx, 7L, true) binds here because of
                // the bool.
                result = service.GetMainAcctBookForOrg(ctx, accountOrgID, isAdjustPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取会计账簿接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSysID"></param>
        /// <param name="acctOrgID"></param>
        /// <param name="acctPolicyID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAcctBookData(Context ctx, long acctSysID, long acctOrgID, long acctPolicyID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns rows for the system, organisation and policy.
                return service.GetAcctBookData(ctx, acctSysID, acctOrgID, acctPolicyID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据核算体系+财务组织，获取账簿ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountSysID"></param>
        /// <param name="accountOrgID"></param>
        /// <returns></returns>
        public static long GetMainAcctBookForOrg(Context ctx, long accountSysID, long accountOrgID)
        {
            long result;
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                // The system ID comes first and the organisation second.
                // GetMainAcctBookForOrg(ctx, 5L, 7L) binds here, not to the bool overload.
                result = service.GetMainAcctBookForOrg(ctx, accountSysID, accountOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// strSystemKey defaults to "HS".
        /// </summary>
        public static DynamicObjectCollection GetAccountBookEnableInfo(Context ctx, long accountBookID, string strSystemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetAccountBookEnableInfo(ctx, accountBookID, strSystemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Two-ID form without a policy; systemKey defaults to "HS".
        /// </summary>
        public static Boolean IsSystemEnabled(Context ctx, long acctSystemID, long acctOrgID, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.IsSystemEnabled(ctx, acctSystemID, acctOrgID, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 如果isSystemEnabled==true,表示核算体系已启用,否则，停止
        /// </summary>
        /// <returns></returns>
        public static Boolean IsSystemEnabled(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Adds acctPolicyId. IsSystemEnabled(ctx, s, o) binds to the overload above, and
                // IsSystemEnabled(ctx, s, o, p) binds here.
                return service.IsSystemEnabled(ctx, acctSystemID, acctOrgID, acctPolicyId, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 结账
        /// 获取指定单据编号的权限相关信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId"></param>
        /// <returns></returns>
        public static List<long> GetAvailableBookIdLst(Context ctx, string strFormId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a list of book IDs for the form.
                return service.GetAvailableBookIdLst(ctx, strFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取合并报表方案的账簿
        /// </summary>
        /// <param name="FormID"></param>
        /// <param name="bIncludeForbid"></param>
        /// <param name="bAllDocState"></param>
        /// <returns></returns>
        public static List<long> GetAvailableBookMergeScheme(Context ctx, String FormID, bool bIncludeForbid, bool bAllDocState)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Both flags are required; returns book IDs.
                return service.GetAvailableBookMergeScheme(ctx, FormID, bIncludeForbid, bAllDocState);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取子账簿
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountOrgID"></param>
        /// <param name="isAdjustPeriod"></param>
        /// <param name="isAudit"></param>
        /// <returns></returns>
        public static long GetSubAcctBookForOrg(Context ctx, long accountOrgID, bool isAdjustPeriod, bool isAudit)
        {
            long result;

            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes an organisation and two flags. The result is assigned, then returned after
                // the proxy has been closed.
                result = service.GetSubAcctBookForOrg(ctx, accountOrgID, isAdjustPeriod, isAudit);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 函数GetExchangeRate
        /// 返回指定币种在日期的汇
        /// 参数：Ctx-----------------Web上文对象
        /// iCurrencyFromID-----从币别（外币）
        /// iCurrencyToID-------到币别（本位币）
        /// iRateTypeID---------汇率类型
        /// RateDate------------日期
        /// 返回值：汇率
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="iCurrencyFromID">源币别</param>
        /// <param name="iCurrencyToID">目标币别</param>
        /// <param name="iRateTypeID">汇率类型</param>
        /// <param name="RateDate">日期</param>
        /// <returns>汇率</returns>
        public static decimal GetExchangeRate(Context ctx, long iCurrencyFromID, long iCurrencyToID, long iRateTypeID, DateTime RateDate)
        {
            decimal result;
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                // The rate is returned as a decimal without rounding here.
                // GetExchangeRateAndDecimal below also supplies a decimal-place count.
                result = service.GetExchangeRate(ctx, iCurrencyFromID, iCurrencyToID, iRateTypeID, RateDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Returns a KeyValuePair whose key is the decimal rate and whose value is an int, for a
        /// date range instead of a single date.
        /// </summary>
        public static KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Context ctx, long iCurrencyFromID, long iCurrencyToID, long iRateTypeID, DateTime beginDate, DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                return service.GetExchangeRateAndDecimal(ctx, iCurrencyFromID, iCurrencyToID, iRateTypeID, beginDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Same shape as GetExchangeRateAndDecimal, but calls the Bus variant of the service
        /// method.
        /// </summary>
        public static KeyValuePair<decimal, int> GetExchangeBusRateAndDecimal(Context ctx, long iCurrencyFromID, long iCurrencyToID, long iRateTypeID, DateTime beginDate, DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                return service.GetExchangeBusRateAndDecimal(ctx, iCurrencyFromID, iCurrencyToID, iRateTypeID, beginDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// The public name differs from the service method it calls, GetRateTypeDecimal.
        /// </summary>
        public static int  GetExchangeRateTypeDecimal(Context ctx,long iRateTypeId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);

            try
            {
                return service.GetRateTypeDecimal(ctx, iRateTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 函数GetExchangeBusRate
        /// 返回指定币种在日期的相对原币汇率
        /// 参数：Ctx-----------------Web上文对象
        /// iCurrencyFromID-----从币别（原始币别）
        /// iCurrencyToID-------到币别（需要转换成的币别）
        /// iRateTypeID---------汇率类型
        /// RateDate------------日期
        /// 返回值：汇率
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iCurrencyFromID"></param>
        /// <param name="iCurrencyToID"></param>
        /// <param name="iRateTypeID"></param>
        /// <param name="RateDate"></param>
        /// <returns></returns>
        public static decimal GetExchangeBusRate(Context ctx, long iCurrencyFromID, long iCurrencyToID, long iRateTypeID, DateTime RateDate)
        {
            decimal result;

            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single-date business rate; the call spans two source lines but is one
                // expression.
                result = service.GetExchangeBusRate(ctx, iCurrencyFromID, iCurrencyToID,
                iRateTypeID, RateDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 函数GetDefaultAccountSystemID
        /// 返回当前组织对应的默认会计体系
        /// 参数：ctx―――――――――――WEB上文对象
        /// 返回值：会计体系ID
        /// </summary>
        /// <returns></returns>
        public static long GetDefaultAccountSystemID(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context-only overload.
                return service.GetDefaultAccountSystemID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetDefaultAccountSystemID
        /// 返回指定组织对应的默认会计体系
        /// 参数：
        /// FinOrgId		财务组织ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctOrgId"></param>
        /// <returns></returns>
        public static long GetDefaultAccountSystemID(Context ctx, long acctOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Organisation-specific overload.
                return service.GetDefaultAccountSystemID(ctx, acctOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// ----v5.0暂不支持------
        /// 函数GetMainOrgIDBySubOrgID
        /// 获取分支机构的主组织
        /// 参数：ctx―――――――――――WEB上文对象
        /// subOrgID――――――分支机构ID
        /// 返回值：主组织ID
        /// </summary>
        /// <param name="subOrgID">分支机构ID</param>
        /// <returns></returns>
        public static long GetMainOrgIDBySubOrgID(Context ctx, long subOrgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns one main organisation ID for the sub-organisation.
                return service.GetMainOrgIDBySubOrgID(ctx, subOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取子组织对应的所有的且没有经过禁用和删除的主组织的ID
        /// </summary>
        /// <param name="subOrgID"></param>
        /// <returns></returns>
        public static List<long> GetAllMainOrgIDBySubOrgID(Context ctx, long subOrgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single sub-organisation overload that returns a list.
                return service.GetAllMainOrgIDBySubOrgID(ctx, subOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取子组织对应的所有的且没有经过禁用和删除的主组织的ID
        /// </summary>
        /// <param name="subOrgID"></param>
        /// <returns></returns>
        public static List<long> GetAllMainOrgIDBySubOrgID(Context ctx, IEnumerable<long> subOrgID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Enumerable overload that sends all sub-organisation IDs in one call.
                return service.GetAllMainOrgIDBySubOrgID(ctx, subOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数IsMainAcctSystem
        /// 确认是否主会计体系
        /// </summary>
        /// <param name="acctSystemID">在核算体系表中的ID</param>
        /// <returns></returns>
        public static bool IsMainAcctSystem(Context ctx, long acctSystemID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's flag for the system ID.
                return service.IsMainAcctSystem(ctx, acctSystemID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取出当前对应财务组织，并排在主组织最前面
        /// 只查询财务会计组织的基础资料列表界面及数据中心功能使用
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrgInfo(Context ctx, string sCategory)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the category string on and returns rows.
                return service.GetOrgInfo(ctx, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前用户、bos默认组织、核算体系的有权限组织
        /// 取到组织之后，再匹配会计体系
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static string GetPerssmionOrgIdsByUser(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the organisation IDs as one string rather than a list.
                return service.GetPerssmionOrgIdsByUser(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据核算体系/财务组织 获取业务组织列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId">核算体系ID</param>
        /// <param name="finOrgId">财务组织ID</param>
        /// <returns>组织集集</returns>
        public static List<long> GetOrgIdsdByAccountOrgId(Context ctx, long acctSystemId, long finOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single finance organisation overload.
                return service.GetOrgIdsdByAccountOrgId(ctx, acctSystemId, finOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取业务组织，包括禁用状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="finOrgId"></param>
        /// <returns></returns>
        public static List<long> GetOrgIdsdByAccountOrgIdWithForbidStatus(Context ctx, long acctSystemId, long finOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // A separate service method from GetOrgIdsdByAccountOrgId, called with the same
                // arguments.
                return service.GetOrgIdsdByAccountOrgIdWithForbidStatus(ctx, acctSystemId, finOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据核算体系/财务组织 获取业务组织列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId">核算体系ID</param>
        /// <param name="finOrgIds">财务组织ID，如果无则返回所有业务组织</param>
        /// <returns>组织集集</returns>
        public static List<long> GetOrgIdsdByAccountOrgId(Context ctx, long acctSystemId, List<long> finOrgIds)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // List overload; the list is passed on as it is, including when it is empty or
                // null.
                return service.GetOrgIdsdByAccountOrgId(ctx, acctSystemId, finOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前用户在指定表单上有权限的组织ID集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId">表单ID</param>
        /// <param name="permissionItemId">权限项ID</param>
        /// <returns></returns>
        public static List<long> GetPermissionOrgIdList(Context ctx, string formId, string permissionItemId = "6e44119a58cb4a8e86f6c385e14a17ad")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // When the caller omits permissionItemId, its fixed string default is passed on.
                // GetPermissionOrgList and GetSettleOrgIdListByFinOrgIds use the same default.
                return service.GetPermissionOrgIdList(ctx, formId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前用户在指定表单上有权限的组织集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId">表单ID</param>
        /// <param name="permissionItemId">权限项ID</param>
        /// <returns></returns>
        public static List<OrganizationInfo> GetPermissionOrgList(Context ctx, string formId, string permissionItemId = "6e44119a58cb4a8e86f6c385e14a17ad")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns OrganizationInfo objects instead of IDs, with the same default
                // permission item string.
                return service.GetPermissionOrgList(ctx, formId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetSettleOrgIdsdByAcctOrgId
        /// 返回有权限的结算组织的ID信息的集合
        /// 参数：Ctx-----------WEB上文对象
        /// acctSystemId――核算体系ID
        /// acctOrgId――财务组织ID
        /// 返回值：组织集集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgId"></param>
        /// <returns></returns>
        public static List<long> GetSettleOrgIdsdByAcctOrgId(Context ctx, long acctSystemId, long acctOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes system and organisation IDs on and returns a list.
                return service.GetSettleOrgIdsdByAcctOrgId(ctx, acctSystemId, acctOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 基础资料查询时只需要考虑财务组织
        /// 仅供基础资料列表使用
        /// 返回列表有权限结算组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="formId"></param>
        /// <param name="permissionItemId"></param>
        /// <returns></returns>
        public static List<long> GetSettleOrgIdListByFinOrgIds(Context ctx, List<long> orgList, string formId, string permissionItemId = "6e44119a58cb4a8e86f6c385e14a17ad")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Same default permission item string as GetPermissionOrgIdList.
                return service.GetSettleOrgIdListByFinOrgIds(ctx, orgList, formId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据财务会计核算体系获取相关业务组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <returns></returns>
        public static List<long> GetBusinessOrgIdsByAcctSysId(Context ctx, long acctSystemId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the system ID on and returns a list.
                return service.GetBusinessOrgIdsByAcctSysId(ctx, acctSystemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// ACCOUNTORGID字段查询参见NewOrgId字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <returns></returns>
        public static List<long> GetFinOrgListByAcctSysId(Context ctx, long acctSystemId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes the system ID on; returns a list of longs.
                return service.GetFinOrgListByAcctSysId(ctx, acctSystemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 参考HR组织的业务角色，返回组织和角色类型的映射
        /// 会计核算组织，财务组织，结算组织，采购组织，库存组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<long, List<long>> GetUserOrgRoles(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a dictionary from organisation ID to a list of longs.
                return service.GetUserOrgRoles(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据组织ID获取编码
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="orgId">组织ID</param>
        /// <returns></returns>
        public static string GetOrgNumberById(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's string for the organisation ID.
                return service.GetOrgNumberById(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数CheckExistsAccount
        /// 检查会计账簿中是否有相应的科目
        /// 参数：ctx――――――――WEB上文对象
        /// accountBookID――账簿ID
        /// account―――会计科目ID
        /// 返回值：有返回true|无返回false
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bookID"></param>
        /// <param name="acctID"></param>
        /// <returns></returns>
        public static bool CheckExistsAccount(Context ctx, long bookID, long acctID)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's flag for the book and account.
                return service.CheckExistsAccount(ctx, bookID, acctID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取账簿的本年利润科目和未分配利润科目集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iBookId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAcctOfProfitOrExlcude(Context ctx, long iBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns rows for one book.
                return service.GetAcctOfProfitOrExlcude(ctx, iBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 账簿ID,所选择账簿ID
        /// 返回值:科目Id(F_FUS_PROFIT:本年利润科目ID;（没有设置，取当前账簿的未分配利润科目
        /// F_FUN_NODIVIDEND:未分配利润科目ID;没有设置，取当前账簿的未分配利润科目)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iBookId"></param>
        /// <returns></returns>
        public static HashSet<long> GetAcctOfProfit(Context ctx, long iBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a HashSet, so the same account ID cannot appear twice in the result.
                return service.GetAcctOfProfit(ctx, iBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 账簿ID,所选择账簿ID
        /// 返回值:科目Id(F_FUS_COSTOFSALES:主营业务成本科目ID;(若没有设置，取当前账簿的主营业务成本科目)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iBookId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAcctOfCost(Context ctx, long iBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns rows for one book.
                return service.GetAcctOfCost(ctx, iBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回科目关联核算项目和科目启用情况
        /// 【该方法仅用于往来科目和银行、现金科目】
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="account"></param>
        /// <param name="accountIsId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAccountFlexItems(Context ctx, List<string> account, bool accountIsId = true)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // accountIsId defaults to true; the list of strings is passed on as given.
                return service.GetAccountFlexItems(ctx, account, accountIsId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }



        /// <summary>
        /// 参数判断科目性质
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>key|FSTANDARDACCTID,value|FPOTYPE, “3”正向；“4”反向；“5”双向</returns>
        public static Dictionary<string, string> GetFlexPropertyInfo(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context only; returns a string dictionary.
                return service.GetFlexPropertyInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 核算维度里用
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="strNumber">科目编码</param>
        /// <param name="bookId">账簿ID</param>
        /// <returns>1|“是否数量式核算”,2|“科目ID”</returns>
        public static string GetAccountAndIsStartQty(Context ctx, string strNumber, long bookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns one string for the account number and book.
                return service.GetAccountAndIsStartQty(ctx, strNumber, bookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 基础资料规则取用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId"></param>
        /// <param name="lAccountBookId"></param>
        /// <param name="strBaseFormId"></param>
        /// <returns></returns>
        public static List<BaseDataTempTable> GetBaseDataRule(Context ctx, string strFormId, long lAccountBookId, string strBaseFormId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a list of BaseDataTempTable for the form, book and base form.
                return service.GetBaseDataRule(ctx, strFormId, lAccountBookId, strBaseFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据客户端控件获取当前用户对应的数据范围以及数据权限
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId">当前单据元数据FormId</param>
        /// <param name="strObjectId">基础资料元数据FormId</param>
        /// <param name="lActBookId">当前单据会计账簿FormId</param>
        /// <returns>控件容器</returns>
        public static List<BaseDataTempTable> GetDataRuleFilter(Context ctx, string strFormId, string strObjectId, long lActBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Book-keyed overload; compare GetMultDataRuleFilter, which takes a scheme ID.
                return service.GetDataRuleFilter(ctx, strFormId, strObjectId, lActBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据客户端控件获取当前用户对应的数据范围以及数据权限
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId">当前单据元数据FormId</param>
        /// <param name="strObjectId">基础资料元数据FormId</param>
        /// <param name="lSchemeId"> 方案ID</param>
        /// <returns>控件容器</returns>
        public static List<BaseDataTempTable> GetMultDataRuleFilter(Context ctx, string strFormId, string strObjectId, long lSchemeId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Scheme-keyed variant; the list comes back from the service.
                return service.GetMultDataRuleFilter(ctx, strFormId, strObjectId, lSchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId">当前单据元数据FormId</param>
        /// <param name="strObjectId">基础资料元数据FormId</param>
        /// <param name="lstOrgIds">组织ＩＤ列表</param>
        /// <returns></returns>
        public static List<BaseDataTempTable> GetDataRuleFilterByOrg(Context ctx, string strFormId, string strObjectId, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Organisation-list variant; the list goes in one call.
                return service.GetDataRuleFilterByOrg(ctx, strFormId, strObjectId, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据客户端控件获取当前用户对应的数据范围以及数据权限
        /// v6.0：按会计政策隔离数据权限
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId">当前单据元数据FormId</param>
        /// <param name="lAcctOrgId">会计体系对应的组织Id</param>
        /// <param name="strBaseObjectId">基础资料元数据FormId</param>
        /// <returns></returns>
        public static List<BaseDataTempTable> GetBaseDataTempTable(Context ctx, string strFormId, long lAcctOrgId, string strBaseObjectId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes an organisation ID in place of a book or scheme.
                return service.GetBaseDataTempTable(ctx, strFormId, lAcctOrgId, strBaseObjectId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 函数SetDataRule
        /// 根据服务端获取的过滤条件设置过滤参数
        /// 参数：ctx――――――――――WEB上文对象
        /// strFormId――――当前单据元数据FormId
        /// strObjectId――――基础资料元数据FormId
        /// lActBook――――当前单据会计账簿FormId
        /// e――――当前过滤参数
        /// strNameAs――当前过滤参数对应的控件别名
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId"></param>
        /// <param name="strObjectId"></param>
        /// <param name="lActBook"></param>
        /// <param name="e"></param>
        /// <param name="strNameAs"></param>
        public static void SetDataRule(Context ctx, string strFormId, string strObjectId, long lActBook, FilterArgs e, string strNameAs)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // e is passed to the service, and any change the service makes to it is what the
                // caller's FilterArgs holds afterwards. Void.
                service.SetDataRule(ctx, strFormId, strObjectId, lActBook, e, strNameAs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数SetF7DataRule
        /// 客户端单据转换规则取用方法
        /// 参数：ctx――――――――――WEB上文对象
        /// strFormId――――当前单据元数据FormId
        /// strObjectId――――基础资料元数据FormId
        /// lActBook――――当前单据会计账簿FormId
        /// e――――显示控件参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strFormId"></param>
        /// <param name="strObjectId"></param>
        /// <param name="lActBook"></param>
        /// <param name="e"></param>
        public static void SetF7DataRule(Context ctx, string strFormId, string strObjectId, long lActBook, BeforeF7SelectEventArgs e)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // e is passed on together with the form, object and book IDs. Void.
                service.SetF7DataRule(ctx, strFormId, strObjectId, lActBook, e);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetYearPeriodOfDateByAcctCalendar
        /// 获取指定日期所在的年度和会计期间
        /// 参数：ctx―――――――――――WEB上文对象
        /// acctCalendarId――――――会计日历ID
        /// date――――――――――日期类型，精确到天
        /// year――――――――――日期所在的年度
        /// period――――――――日期所在的会计期间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctCalendarId"></param>
        /// <param name="date"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        public static void GetYearPeriodOfDateByAcctCalendar(Context ctx, long acctCalendarId, DateTime date, ref long year, ref long period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // year and period are ref longs; the caller's values go in and come back as the
                // service left them.
                service.GetYearPeriodOfDateByAcctCalendar(ctx, acctCalendarId, date, ref year, ref period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetDateOfYearPeriodByAcctCalendar
        /// 获取指定年度和会计期间之内的日期范围
        /// 参数：ctx―――――――――――WEB上文对象
        /// acctCalendarId――――――会计日历ID
        /// startDate――――――――起始日期
        /// endDate――――――――截至日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctCalendarId"></param>
        /// <param name="startYear"></param>
        /// <param name="endYear"></param>
        /// <param name="startPeriod"></param>
        /// <param name="endPeriod"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public static void GetDateOfYearPeriodByAcctCalendar(Context ctx, long acctCalendarId, long startYear, long endYear, long startPeriod, long endPeriod, ref DateTime? startDate, ref DateTime? endDate)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // startDate and endDate are ref DateTime? values, so null may go in and the caller
                // sees whatever the service leaves.
                service.GetDateOfYearPeriodByAcctCalendar(ctx, acctCalendarId, startYear, endYear, startPeriod, endPeriod, ref startDate, ref endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据日历获取年度期间字典表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctCalendarId">日历ID</param>
        /// <returns></returns>
        public static Dictionary<long, List<long>> GetYearPeriodDicByAcctCalendar(Context ctx, long acctCalendarId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a dictionary from year to a list of periods as longs.
                return service.GetYearPeriodDicByAcctCalendar(ctx, acctCalendarId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织年度规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static long GetDefaultAccountCalendarIdByOrg(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns one long ID for the organisation.
                return service.GetDefaultAccountCalendarIdByOrg(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 取出规则字串
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstDataRuleId"></param>
        /// <returns></returns>
        public static string GetDataRuleByID(Context ctx, List<string> lstDataRuleId, string formId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The list of rule IDs and the form ID go in; one string comes back.
                return service.GetDataRuleByID(ctx, lstDataRuleId, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得单据有效数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstBookId">账簿</param>
        /// <param name="lAccountId">科目</param>
        /// <param name="strFlexNumber">核算项目</param>
        /// <param name="formId">表单id</param>
        /// <returns></returns>
        public static string GetDataRule(Context ctx, List<long> lstBookId, long lAccountId,
            string strFlexNumber, string formId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // A book list, an account, a flex number and a form ID go in; one string comes
                // back.
                return service.GetDataRule(ctx, lstBookId, lAccountId, strFlexNumber, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 选择科目时，根据科目内码和核算项目列的核算项目类型等条件，自动带出有规则的核算项目的默认取值：
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lBookId"></param>
        /// <param name="lAccountId"></param>
        /// <param name="strFlexNumber"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static DynamicObject GetFlexDefaultValue(Context ctx, long lBookId, long lAccountId, string strFlexNumber, string formId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Single-book counterpart of GetDataRule, returning one DynamicObject.
                return service.GetFlexDefaultValue(ctx, lBookId, lAccountId, strFlexNumber, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 切换账簿时，根据当前科目字段，核算项目字段，取对应有规则的默认核算项目（只影响表头）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lBookId"></param>
        /// <returns></returns>
        public static Dictionary<string, Tuple<string, string, string>> GetDctFlexRuleDefaultValue(Context ctx, long lBookId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a dictionary keyed by string, whose values are three-string tuples.
                return service.GetDctFlexRuleDefaultValue(ctx, lBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Context only; returns the service's string.
        /// </summary>
        public static string GetFlexItemTable(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetFlexItemTable(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据核算项目明细ITEMID获取核算项目的取值方式和关系表信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public static List<Tuple<string, string>> GetValueSourceByDetailItem(Context ctx, long ItemId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns pairs of strings for the item ID.
                return service.GetValueSourceByDetailItem(ctx, ItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 如果是两个标准核算项目中间的，返回范围类型核算项目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public static List<Tuple<string, string, string>> GetValueSourceByDetailItemEx(Context ctx, long ItemId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Like GetValueSourceByDetailItem but returns triples of strings.
                return service.GetValueSourceByDetailItemEx(ctx, ItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据ITEMDETAIL_CSV的DetailId取出对应的Number
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lDetailId"></param>
        /// <param name="lItemDetailId"></param>
        /// <returns></returns>
        public static List<string> GetFlexNumberByDetailId(Context ctx, long lDetailId, long lItemDetailId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Two IDs go in and a list of strings comes back.
                return service.GetFlexNumberByDetailId(ctx, lDetailId, lItemDetailId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据核算项目明细ID查询核算项目ID,核算项目名称,是启用数量能核算,核算项目类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFlexItemPropertyById(Context ctx, List<long> lstId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns rows for the ID list.
                return service.GetFlexItemPropertyById(ctx, lstId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        ///  函数GetDefaultAccountPolicyID
        ///  获取组织默认的会计政策ID
        ///  参数：ctx―――――――――――WEB上文对象
        ///  acctSystemId——会计体系Id
        ///  acctOrgID――业务组织ID
        ///  返回值：会计政策的ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctOrgId"></param>
        /// <param name="acctSystemId"></param>
        /// <returns></returns>
        public static long GetDefaultAccountPolicyID(Context ctx, long acctOrgId, long acctSystemId = 0)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // acctSystemId defaults to 0 and is passed on as 0 when omitted.
                return service.GetDefaultAccountPolicyID(ctx, acctOrgId, acctSystemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取业务组织默认的会计政策集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId">会计体系ID</param>
        /// <param name="acctOrgIds">用","分割</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetDefaultAccountPolicyIds(Context ctx, long acctSystemId, string acctOrgIds)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // acctOrgIds is a single comma-separated string, not a list, passed on as given.
                return service.GetDefaultAccountPolicyIds(ctx, acctSystemId, acctOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetDefaultAcctPolicyIdBySubOrgId
        /// 返回业务组织对应的默认会计政策
        /// 参数：subOrgId——业务组织ID
        /// 返回值：会计政策的ID
        /// </summary>
        /// <param name="subOrgId"></param>
        /// <param name="acctSystemId"></param>
        /// <returns></returns>
        public static long GetDefaultAcctPolicyIdBySubOrgId(Context ctx, long subOrgId, long acctSystemId = 0)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // acctSystemId defaults to 0, as in GetDefaultAccountPolicyID.
                return service.GetDefaultAcctPolicyIdBySubOrgId(ctx, subOrgId, acctSystemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取币别
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="acctPolicyId">核算体系</param>
        /// <returns></returns>
        public static long GetCurrencyIDByAcctPolicy(Context ctx, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a long currency ID for the policy.
                return service.GetCurrencyIDByAcctPolicy(ctx, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取“单独核算存货类别下的费用材料”核算政策参数
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="acctPolicyId">会计政策ID</param>
        /// <returns></returns>
        public static bool GetIsCalByExpenItem(Context ctx, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's flag for the policy.
                return service.GetIsCalByExpenItem(ctx, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// String overload for acctOrgId; category defaults to "HS".
        /// </summary>
        public static DynamicObjectCollection GetEnabledPolicy(Context ctx, long acctSysId, string acctOrgId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetEnabledPolicy(ctx, acctSysId, acctOrgId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Long overload for acctOrgId. A long argument binds here and a string argument binds to
        /// the overload above.
        /// </summary>
        public static DynamicObjectCollection GetEnabledPolicy(Context ctx, long acctSysId, long acctOrgId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetEnabledPolicy(ctx, acctSysId, acctOrgId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过体系、组织和政策，检查成本核算是否启用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemId"></param>
        /// <param name="acctOrgId"></param>
        /// <param name="acctPolicyId"></param>
        /// <returns></returns>
        public static bool CheckCBEnabled(Context ctx, long acctSystemId, long acctOrgId, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the flag for the system, organisation and policy.
                return service.CheckCBEnabled(ctx, acctSystemId, acctOrgId, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取已启用的会计体系对象集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="category">会计类别</param>
        /// <returns>会计体系集</returns>
        public static DynamicObjectCollection GetEnabledAcctSystem(Context ctx, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // category defaults to "HS".
                return service.GetEnabledAcctSystem(ctx, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 启用业务知识的财务组织，统一给界面调用的基础数据类（慎用）
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="acctSysId">会计体系内码</param>
        /// <param name="category">会计类别(字符串)</param>
        /// <returns>财务组织对象集</returns>
        public static DynamicObjectCollection GetEnabledAcctOrg(Context ctx, long acctSysId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // category defaults to "HS"; returns rows.
                return service.GetEnabledAcctOrg(ctx, acctSysId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Adds acctPolicyId; category still defaults to "HS".
        /// </summary>
        public static DynamicObjectCollection GetEnabledAcctOrg(Context ctx, long acctSysId, long acctPolicyId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetEnabledAcctOrg(ctx, acctSysId, acctPolicyId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 已启用的政策，指启用会计体系且结束初始化的会计政策；
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="acctSysId">会计系统ID</param>
        /// <param name="acctOrgId">会计组织ID</param>
        /// <param name="category">会计类别(字符串)</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetEndInitedPolicy(Context ctx, long acctSysId, long acctOrgId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Long organisation overload; category defaults to "HS".
                return service.GetEndInitedPolicy(ctx, acctSysId, acctOrgId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// String organisation overload; binds when acctOrgId is passed as text.
        /// </summary>
        public static DynamicObjectCollection GetEndInitedPolicy(Context ctx, long acctSysId, string acctOrgId, string category = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetEndInitedPolicy(ctx, acctSysId, acctOrgId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 根据会计政策获取汇率类型和币别
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctPolicyId"></param>
        /// <returns>key为“RATETYPE,CURRENCYID”</returns>
        public static JSONObject GetRateTypeAndCurrByPolicy(Context ctx, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's JSONObject for the policy.
                return service.GetRateTypeAndCurrByPolicy(ctx, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取业务组织默认的会计主体核算政策对应的币别与汇率类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subOrgId">业务组织ID</param>
        /// <param name="acctSystemId">会计体系ID</param>
        /// <returns>键值对<SubOrgAcctSysPolicyCurrency|SubOrgAcctSysPolicyRateType></returns>
        public static JSONObject GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long subOrgId, long acctSystemId = 0)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // acctSystemId defaults to 0 and is passed on.
                return service.GetDefCurrencyAndExchangeTypeByBizOrgID(ctx, subOrgId, acctSystemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定组织所有的会计政策
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">需要检索的组织</param>
        /// <returns></returns>
        public static long[] GetAllPolicyByOrg(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns an array of policy IDs.
                return service.GetAllPolicyByOrg(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取业务组织对应账簿当前期间的日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subOrgId">业务组织</param>
        /// <param name="systemKey">子系统</param>
        /// <returns>dynamicObjectCollection</returns>
        public static DynamicObjectCollection GetCurPeriodDateBySubOrgId(Context ctx, long subOrgId, string systemKey = "HS")
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // systemKey defaults to "HS".
                return service.GetCurPeriodDateBySubOrgId(ctx, subOrgId, systemKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取匹配的核算维度
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="category">过滤类型</param>
        /// <param name="formId">表单Id</param>
        /// <param name="permissionItems">权限项</param>
        /// <returns></returns>
        public static List<CalDimension> GetAllMatchCalDimesion(Context ctx, string category, string formId = "", List<string> permissionItems = null)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // formId defaults to an empty string and permissionItems to null, both passed on
                // as given.
                return service.GetAllMatchCalDimesion(ctx, category, formId, permissionItems);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 函数GetAcctgID
        /// 返回会计体系和会计周期对应的会计期间ID
        /// 参数：ctx―――――――――――WEB上文对象
        /// acctSystemID---会计体系ID
        /// acctOrgID――----业务组织ID
        /// year――――-制单日期所在的年度
        /// period–---------制单日期所在的会计期间
        /// 返回值：会计期间内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctSystemID"></param>
        /// <param name="acctOrgID"></param>
        /// <param name="year"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public static long GetAcctgID(Context ctx, long acctSystemID, long acctOrgID, long acctPolicyId, int year, int period)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes system, organisation, policy, year and period in that order; returns a
                // long.
                return service.GetAcctgID(ctx, acctSystemID, acctOrgID, acctPolicyId, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 明细核算的成本是否以计税金额计价
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="acctPolicyId">会计政策ID</param>
        /// <returns></returns>
        public static bool IsAcctPolicyCostCalByTaxAmount(Context ctx, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's flag for the policy.
                return service.IsAcctPolicyCostCalByTaxAmount(ctx, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取周开始日期和周结束日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="time"></param>
        /// <returns>返回的时间不带时区:item1表示周的开始，item2表示周的结束</returns>
        public static Tuple<DateTime, DateTime> GetWeekBound(Context ctx, DateTime time)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The service call takes only the time; ctx is used just to obtain the proxy.
                return service.GetWeekBound(time);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取月份的开始日期和结束日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="time"></param>
        /// <returns>返回的时间不带时区:item1表示月份的开始，item2表示月份的结束</returns>
        public static Tuple<DateTime, DateTime> GetMonthBound(Context ctx, DateTime time)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The same pattern as GetWeekBound: only the time reaches the service.
                return service.GetMonthBound(time);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取系统时间
        /// 秒，毫秒，都需要和数据库中的完全一致
        /// 此时间带时区
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DateTime GetSystemTime(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context only; returns the service's DateTime unchanged.
                return service.GetSystemTime(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定日期所在期间所属季度
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="acctPolicyId">会计政策</param>
        /// <param name="date">日期</param>
        /// <returns>季度</returns>
        public static int GetQuarterByDate(Context ctx, long acctPolicyId, DateTime date)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns an int for the policy and date.
                return service.GetQuarterByDate(ctx, acctPolicyId, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取初始化中默认的【物料费用】id
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static long GetDefaultMaterialExpenseID(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context only; returns a long ID.
                return service.GetDefaultMaterialExpenseID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取初始化中默认的【工序检验费用】id
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static long GetDefaultProcessExpenseID(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Context only; returns a long ID.
                return service.GetDefaultProcessExpenseID(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取费用项目的编码名称字典
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <returns>费用id:{number,name}</returns>
        public static Dictionary<long, NumberName> GetExpenseNumberNameDict(Context ctx)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a dictionary from expense ID to NumberName.
                return service.GetExpenseNumberNameDict(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据往来对象类型和银行账户获取往来对象
        /// </summary>
        /// <param name="ContactUnitRule"></param>
        /// <param name="ContactUnitType"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        public static DynamicObject GetContactUnitByBankAcct(Context ctx, int ContactUnitRule, string ContactUnitType, long settleOrgId, DetailTradeResult detail)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Passes on an int rule, a string type, the settle organisation and one
                // DetailTradeResult; returns one DynamicObject.
                return service.GetContactUnitByBankAcct(ctx, ContactUnitRule, ContactUnitType, settleOrgId, detail);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据往来对象类型和银行账户获取往来对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ContactUnitRule"></param>
        /// <param name="ContactUnitType"></param>
        /// <param name="settleOrgId"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        public static Dictionary<string, DynamicObject> GetContactUnitByBankAcctList(Context ctx, int ContactUnitRule, string ContactUnitType,
            long settleOrgId, List<DetailTradeResult> detail)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // List counterpart: every DetailTradeResult goes in one call, and the result is
                // keyed by string.
                return service.GetContactUnitByBankAcctList(ctx, ContactUnitRule, ContactUnitType, settleOrgId, detail);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取当前组织有效的合同ＩＤ,合同左侧匹配用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="useOrgId"></param>
        /// <returns></returns>
        public static List<string> GetContractMasterIdByUserOrg(Context ctx, string useOrgId)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // useOrgId is a string here; returns a list of strings.
                return service.GetContractMasterIdByUserOrg(ctx, useOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取当前组织有效的合同ＩＤ,合同左侧匹配用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="useOrgId"></param>
        /// <param name="FMasterId"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public static long GetContractFitemIdByUserOrg(Context ctx, long useOrgId, long FMasterId, string fromid)
        {
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes a long organisation, a long master ID and a string form ID; returns a
                // long.
                return service.GetContractFitemIdByUserOrg(ctx, useOrgId, FMasterId, fromid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
