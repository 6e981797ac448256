/*
 * Checks CommonServiceHelper's book-date helpers against a scripted host. AnswerBook makes
 * ICommonService report a current year and period for book 1, and fills the output slots of
 * GetDateByYearPeriod with the first and last day of that month. The tests then check which client
 * dates the helpers keep or replace, what happens when the year or period is zero, and how period
 * dates shift from the system time zone to the user's. Several also require that every call
 * recorded by AppServer has Closed set once the helpers return.
 */
using System;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Xunit;

namespace Kingdee.K3.FIN.ServiceHelper.Tests
{
    /// <summary>
    /// The book's current-period date and the period dates in the user's time zone.
    /// </summary>
    public class BookDateTests : HostTest
    {
        /// <summary>
        /// These match what AnswerBook computes for period 3: the first of the month, and the first
        /// of the next month minus one day, which is 31 March.
        /// </summary>
        private static readonly DateTime PeriodStart = new DateTime(2026, 3, 1);
        private static readonly DateTime PeriodEnd = new DateTime(2026, 3, 31);

        /// <summary>
        /// The host's part: book 1 is in the given year and period, which runs through March 2026.
        /// </summary>
        private static void AnswerBook(int year, int period)
        {
            // a[1] is the book ID, after ctx in a[0], so any book other than 1 gets -1.
            AppServer.Answer<ICommonService>("GetAccountBookCurrentYear", a => (long)a[1] == 1 ? year : -1);
            AppServer.Answer<ICommonService>("GetAccountBookCurrentPeriod", a => (long)a[1] == 1 ? period : -1);
            AppServer.Answer<ICommonService>("GetDateByYearPeriod", a =>
            {
                // a[2] and a[3] are the year and period. Values written to a[4] and a[5] act as
                // the method's out arguments, and the helper reads its dates from them. For period
                // 3 the end is 1 April minus one day, 31 March.
                a[4] = new DateTime((int)a[2], (int)a[3], 1);
                a[5] = new DateTime((int)a[2], (int)a[3], 1).AddMonths(1).AddDays(-1);
                // Nothing is returned; the dates travel only through a[4] and a[5].
                return null;
            });
        }

        /// <summary>
        /// A client date inside 1 to 31 March is kept and is valid. A date outside on either side,
        /// 28 February or 1 April, is replaced by the period end, 31 March, and reported invalid.
        /// </summary>
        [Theory]
        [InlineData("2026-03-15", "2026-03-15", true)]
        [InlineData("2026-03-01", "2026-03-01", true)]
        [InlineData("2026-03-31", "2026-03-31", true)]
        [InlineData("2026-02-28", "2026-03-31", false)]
        [InlineData("2026-04-01", "2026-03-31", false)]
        public void ClientDateIsKeptInsideThePeriodElseThePeriodEndIsUsed(string client, string expected, bool valid)
        {
            AnswerBook(2026, 3);
            DateTime clientDate = DateTime.Parse(client);
            Assert.Equal(DateTime.Parse(expected), CommonServiceHelper.GetCurDateOfAcctBook(ctx, 1, clientDate));
            Assert.Equal(valid, CommonServiceHelper.CheckValidClientDateOfBook(ctx, 1, clientDate));
            // No host call may be left without Closed set, even after a successful lookup.
            Assert.All(AppServer.Calls, c => Assert.True(c.Closed));
        }

        /// <summary>
        /// A year of 0 or a period of 0 each count as having no current period.
        /// </summary>
        [Theory]
        [InlineData(0, 3)]
        [InlineData(2026, 0)]
        public void WithoutCurrentYearOrPeriodTheClientDateIsAccepted(int year, int period)
        {
            AnswerBook(year, period);
            DateTime clientDate = new DateTime(2030, 7, 4);
            // With no current period there are no period dates. Any client date, even one years
            // away, then passes through unchanged and is valid, and GetDateByYearPeriod is never
            // asked.
            Assert.Null(CommonServiceHelper.GetStartEndDateOfCurPeriod(ctx, 1));
            Assert.Equal(clientDate, CommonServiceHelper.GetCurDateOfAcctBook(ctx, 1, clientDate));
            Assert.True(CommonServiceHelper.CheckValidClientDateOfBook(ctx, 1, clientDate));
            Assert.DoesNotContain(AppServer.Calls, c => c.Method == "GetDateByYearPeriod");
        }

        [Fact]
        public void CurrentPeriodDatesComeFromTheBooksYearAndPeriod()
        {
            AnswerBook(2026, 3);
            Assert.Equal(Tuple.Create(PeriodStart, PeriodEnd), CommonServiceHelper.GetStartEndDateOfCurPeriod(ctx, 1));
            // The recorded arguments include the values written to the out slots, so this also
            // checks the two dates that AnswerBook produced.
            AssertCall<ICommonService>("GetDateByYearPeriod", ctx, 1L, 2026, 3, PeriodStart, PeriodEnd);
        }

        [Fact]
        public void PeriodDatesAreConvertedFromTheSystemZoneToTheUsers()
        {
            // The system zone is UTC and the user zone is UTC+8, so converting adds eight hours.
            ctx.SystemTimeZone = new ContextTimeZone(TimeZoneInfo.CreateCustomTimeZone("UTC test", TimeSpan.Zero, "UTC test", "UTC test"));
            ctx.CurrentUserTimeZone = new ContextTimeZone(TimeZoneInfo.CreateCustomTimeZone("UTC+8 test", TimeSpan.FromHours(8), "UTC+8 test", "UTC+8 test"));
            AnswerBook(2026, 3);

            Tuple<DateTime, DateTime> converted = CommonServiceHelper.GetDateByYearPeriod(ctx, 1, 2026, 3);
            // The tuple overload converts, so 1 March 00:00 becomes 1 March 08:00. The out
            // overload must hand back the host's dates unconverted.
            CommonServiceHelper.GetDateByYearPeriod(ctx, 1, 2026, 3, out DateTime start, out DateTime end);

            Assert.Equal(Tuple.Create(PeriodStart.AddHours(8), PeriodEnd.AddHours(8)), converted);
            Assert.Equal(PeriodStart, start);
            Assert.Equal(PeriodEnd, end);
            Assert.All(AppServer.Calls, c => Assert.True(c.Closed));
        }
    }
}
