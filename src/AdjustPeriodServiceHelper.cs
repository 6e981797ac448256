/*
 * Forwards accounting-book period queries to an IAdjustPeriodService that ServiceFactory returns
 * for the caller's Context. Every method follows the same pattern: get the service, pass all its
 * arguments through unchanged (ctx goes to the service again), return the result, and close the
 * service in a finally block. The finally block releases the service whether the call returns or
 * throws. The methods share no state and need no call order, because each call opens and closes
 * its own service. Most methods are static, but four are instance methods, so callers need an
 * object of this class to reach them.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// Has no fields and no constructor of its own, so an instance created only to reach the
	/// instance methods carries no state between calls.
	/// </summary>
	public class AdjustPeriodServiceHelper
	{
		/// <summary>
		/// The finally block runs after the service call has produced its value, so the service is
		/// closed before the int reaches the caller. When callers omit bIsIncludeClosePeriod, it is
		/// forwarded explicitly as true rather than left to any default on the service side.
		/// </summary>
		public static int GetBookMaxPeriod(Context ctx, long lBookId, bool bIsContainAdjustPeriod, int iYear, bool bIsIncludeClosePeriod = true)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookMaxPeriod(ctx, lBookId, bIsContainAdjustPeriod, iYear, bIsIncludeClosePeriod);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// bIsCtrPeriod defaults to true here and is always forwarded explicitly. The list comes
		/// straight from the service, so this method cannot say whether it is null or empty for an
		/// unknown book.
		/// </summary>
		public static List<string> GetBookPeriodList(Context ctx, long lBookId, bool bIsContainAdjustPeriod, int iYear, bool bIsCtrPeriod = true)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookPeriodList(ctx, lBookId, bIsContainAdjustPeriod, iYear, bIsCtrPeriod);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// Takes only a book id, with no year or adjust-period flags, unlike GetBookMaxPeriod
		/// above.
		/// </summary>
		public static int GetBookMaxPeriodFromCalendar(Context ctx, long lBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookMaxPeriodFromCalendar(ctx, lBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		public static List<string> GetBookYearListFromCalendar(Context ctx, long lBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookYearListFromCalendar(ctx, lBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// Returns the start period as the service's string without parsing it, so callers need to
		/// interpret its format themselves.
		/// </summary>
		public static string GetBookStartPeriod(Context ctx, long lBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookStartPeriod(ctx, lBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This is an instance method, unlike most methods here, so a caller must create an
		/// AdjustPeriodServiceHelper first, for example new
		/// AdjustPeriodServiceHelper().GetBookCurrentYear(ctx, bookId).
		/// </summary>
		public int GetBookCurrentYear(Context ctx, long lBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookCurrentYear(ctx, lBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This is an instance method that takes no year or period. The service computes the result
		/// itself; this method does not produce it by negating IsExistAdjustBalanceData.
		/// </summary>
		public bool IsNotExistAdjustBalanceData(Context ctx, long lBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.IsNotExistAdjustBalanceData(ctx, lBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This is an instance method. It checks one book, year and period combination, whereas
		/// IsNotExistAdjustBalanceData above takes only the book id.
		/// </summary>
		public bool IsExistAdjustBalanceData(Context ctx, long lBookId, int iYear, int iPeriod)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.IsExistAdjustBalanceData(ctx, lBookId, iYear, iPeriod);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This is the static book-level check. IsAdjustPeriod below is an instance method and
		/// tests one specific year and period instead.
		/// </summary>
		public static bool IsExistAdjustPeriod(Context ctx, long lBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.IsExistAdjustPeriod(ctx, lBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This is an instance method. Year and period are forwarded as given, and nothing here
		/// checks their range.
		/// </summary>
		public bool IsAdjustPeriod(Context ctx, long lBookId, int iYear, int iPeriod)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.IsAdjustPeriod(ctx, lBookId, iYear, iPeriod);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// Passes the begin and end year/period pairs through without checking that begin comes
		/// before end, so any ordering rule belongs to the service. isIncloudCloud defaults to true
		/// and is always forwarded.
		/// </summary>
		public static List<string> GetBookAdjustPeriodList(Context ctx, long lBookId, int iBeginYear, int iBeginPeriod, int iEndYear, int iEndPeriod, bool isIncloudCloud = true)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetBookAdjustPeriodList(ctx, lBookId, iBeginYear, iBeginPeriod, iEndYear, iEndPeriod, isIncloudCloud);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This overload takes a single book and returns tuples. iStatus defaults to 1 and is
		/// forwarded as given; the helper does not interpret it.
		/// </summary>
		public static List<Tuple<int, int, string>> GetOpenAdjustPeriodByBook(Context ctx, long lBookId, int iStatus = 1)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetOpenAdjustPeriodByBook(ctx, lBookId, iStatus);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This overload takes a list of books and returns a DynamicObjectCollection instead of
		/// tuples. A null or empty list is handed to the service as it is.
		/// </summary>
		public static DynamicObjectCollection GetOpenAdjustPeriodByBook(Context ctx, List<long> lstBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetOpenAdjustPeriodByBook(ctx, lstBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// accountBook and accountCalendar both default to 0L and are forwarded unchanged. Callers
		/// that supply only year therefore reach the service with both set to 0L.
		/// </summary>
		public static DateTime GetLastDateOfAcct(Context ctx, long year, long accountBook = 0L, long accountCalendar = 0L)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetLastDateOfAcct(ctx, year, accountBook, accountCalendar);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// This is the list counterpart of GetBookMaxPeriod and has the same forwarded defaults,
		/// taking lstBookId in place of a single id.
		/// </summary>
		public static int GetMutBookMaxPeriod(Context ctx, List<long> lstBookId, bool bIsContainAdjustPeriod, int iYear, bool bIsIncludeClosePeriod = true)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetMutBookMaxPeriod(ctx, lstBookId, bIsContainAdjustPeriod, iYear, bIsIncludeClosePeriod);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// Unlike GetMutBookMaxPeriod, it has no close-period or control flag to forward, so the
		/// service receives only the book list, the adjust flag and the year.
		/// </summary>
		public static List<string> GetMutBookPeriodList(Context ctx, List<long> lstBookId, bool bIsContainAdjustPeriod, int iYear)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetMutBookPeriodList(ctx, lstBookId, bIsContainAdjustPeriod, iYear);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		public static int GetMutBookMaxPeriodFromCalendar(Context ctx, List<long> lstBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetMutBookMaxPeriodFromCalendar(ctx, lstBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

		/// <summary>
		/// Returns an int, whereas the single-book GetBookStartPeriod returns a string, so callers
		/// cannot mix the two results directly.
		/// </summary>
		public static int GetMutBookMinStartPeriod(Context ctx, List<long> lstBookId)
		{
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetMutBookMinStartPeriod(ctx, lstBookId);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
		}

        /// <summary>
        /// Needs only ctx. The dictionary of long keys and values is returned exactly as the
        /// service builds it.
        /// </summary>
        public static Dictionary<long, long> GetAdjustPeriodBookId(Context ctx)
        {
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetAdjustPeriodBookId(ctx);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
        }

        /// <summary>
        /// Needs only ctx. The returned list of book ids comes directly from the service.
        /// </summary>
        public static List<long> GetAdjustPeriodBook(Context ctx)
        {
            IAdjustPeriodService s = ServiceFactory.GetService<IAdjustPeriodService>(ctx);
            try
            {
                return s.GetAdjustPeriodBook(ctx);
            }
            catch { throw; }
            finally { ServiceFactory.CloseService(s); }
        }

	}
}
