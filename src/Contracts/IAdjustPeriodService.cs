/*
 * Declares period and year queries for account books, including adjustment periods. Most have a
 * single-book form and a GetMutBook form that takes a list of book ids. Several take bool switches
 * for whether adjustment or closed periods count.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IAdjustPeriodService
    {
        int GetBookMaxPeriod(Context ctx, long lBookId, bool bIsContainAdjustPeriod, int iYear, bool bIsIncludeClosePeriod);
        List<string> GetBookPeriodList(Context ctx, long lBookId, bool bIsContainAdjustPeriod, int iYear, bool bIsCtrPeriod);
        int GetBookMaxPeriodFromCalendar(Context ctx, long lBookId);
        List<string> GetBookYearListFromCalendar(Context ctx, long lBookId);
        string GetBookStartPeriod(Context ctx, long lBookId);
        int GetBookCurrentYear(Context ctx, long lBookId);
        bool IsNotExistAdjustBalanceData(Context ctx, long lBookId);
        /// <summary>
        /// Unlike IsNotExistAdjustBalanceData, which takes the book alone, this asks about one year
        /// and period.
        /// </summary>
        bool IsExistAdjustBalanceData(Context ctx, long lBookId, int iYear, int iPeriod);
        bool IsExistAdjustPeriod(Context ctx, long lBookId);
        bool IsAdjustPeriod(Context ctx, long lBookId, int iYear, int iPeriod);
        /// <summary>
        /// The range runs from iBeginYear/iBeginPeriod to iEndYear/iEndPeriod.
        /// </summary>
        List<string> GetBookAdjustPeriodList(Context ctx, long lBookId, int iBeginYear, int iBeginPeriod, int iEndYear, int iEndPeriod, bool isIncloudCloud);
        /// <summary>
        /// The overload below takes a list of books and returns a DynamicObjectCollection instead
        /// of tuples of two ints and a string.
        /// </summary>
        List<Tuple<int, int, string>> GetOpenAdjustPeriodByBook(Context ctx, long lBookId, int iStatus);
        DynamicObjectCollection GetOpenAdjustPeriodByBook(Context ctx, List<long> lstBookId);
        /// <summary>
        /// Year, book and calendar are all passed as long here, unlike the int years used
        /// elsewhere.
        /// </summary>
        DateTime GetLastDateOfAcct(Context ctx, long year, long accountBook, long accountCalendar);
        int GetMutBookMaxPeriod(Context ctx, List<long> lstBookId, bool bIsContainAdjustPeriod, int iYear, bool bIsIncludeClosePeriod);
        List<string> GetMutBookPeriodList(Context ctx, List<long> lstBookId, bool bIsContainAdjustPeriod, int iYear);
        int GetMutBookMaxPeriodFromCalendar(Context ctx, List<long> lstBookId);
        int GetMutBookMinStartPeriod(Context ctx, List<long> lstBookId);
        Dictionary<long, long> GetAdjustPeriodBookId(Context ctx);
        List<long> GetAdjustPeriodBook(Context ctx);
    }
}
