/*
 * Checks that CommonServiceHelper passes each call through to ICommonService. Each test scripts
 * one host method with AppServer.Answer, calls the helper, and compares the result with what the
 * script computes from the arguments it received. AssertCall then confirms the exact arguments
 * sent, with ctx first. Because the scripts depend on their arguments, a wrong, dropped or
 * reordered argument shows up as a wrong result as well as a failed AssertCall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core.Object;
using Xunit;

namespace Kingdee.K3.FIN.ServiceHelper.Tests
{
    /// <summary>
    /// One test for each purpose of CommonServiceHelper.
    /// </summary>
    public class CommonServiceJobTests : HostTest
    {
        [Fact]
        public void AccountBooksCalendarsAndPeriods()
        {
            DateTime date = new DateTime(2026, 3, 15);
            AppServer.Answer<ICommonService>("GetYearPeriodByDate", a =>
            {
                a[3] = ((DateTime)a[2]).Year;
                // Adding the book ID to the month proves the ID reached the host. Book 1 and 15
                // March give period 3 + 1 = 4, so the helper must read 2026 and 4 from the out
                // slots.
                a[4] = ((DateTime)a[2]).Month + (int)(long)a[1];
                return null;
            });
            // The helper returns the two out values as a (year, period) tuple.
            Assert.Equal(Tuple.Create(2026, 4), CommonServiceHelper.GetYearPeriodByDate(ctx, 1, date));
            AssertCall<ICommonService>("GetYearPeriodByDate", ctx, 1L, date, 2026, 4);
        }

        [Fact]
        public void CurrenciesAndExchangeRates()
        {
            DateTime date = new DateTime(2026, 3, 15);
            // Only the arguments 7, 1, 2 in that order, with the exact date, give 7.1; any swap
            // gives 0.
            AppServer.Answer<ICommonService>("GetExchangeRate", a => (long)a[1] == 7 && (long)a[2] == 1 && (long)a[3] == 2 && (DateTime)a[4] == date ? 7.1m : 0m);
            Assert.Equal(7.1m, CommonServiceHelper.GetExchangeRate(ctx, 7, 1, 2, date));
            AssertCall<ICommonService>("GetExchangeRate", ctx, 7L, 1L, 2L, date);
        }

        [Fact]
        public void OrganizationsAndPermittedOrganizations()
        {
            Dictionary<long, string> refused = new Dictionary<long, string> { { 200, "AR_RECEIVEBILL" } };
            // Org 200 is refused for AR_RECEIVEBILL, and the item must be view, so the expected
            // answer is just 100.
            AppServer.Answer<ICommonService>("GetPermissionOrgIdList", a => new List<long> { 100, 200 }.Where(org => !(refused.ContainsKey(org) && refused[org] == (string)a[1]) && (string)a[2] == "view").ToList());
            Assert.Equal(new List<long> { 100 }, CommonServiceHelper.GetPermissionOrgIdList(ctx, "AR_RECEIVEBILL", "view"));
            AssertCall<ICommonService>("GetPermissionOrgIdList", ctx, "AR_RECEIVEBILL", "view");
        }

        [Fact]
        public void SystemParametersEnablingAndStartDates()
        {
            Dictionary<long, DateTime> orgs = new Dictionary<long, DateTime> { { 100, new DateTime(2026, 1, 1) }, { 101, new DateTime(2026, 2, 1) } };
            OperationResult result = new OperationResult();
            // The helper must return this same OperationResult instance, not a wrapper or a copy.
            AppServer.Answer<ICommonService>("StartDate", a => ((Dictionary<long, DateTime>)a[1]).Count == 2 && (string)a[2] == "AR" && (string)a[3] == "AR_StartDate" ? result : null);
            Assert.Same(result, CommonServiceHelper.StartDate(ctx, orgs, "AR", "AR_StartDate"));
            AssertCall<ICommonService>("StartDate", ctx, orgs, "AR", "AR_StartDate");
        }

        [Fact]
        public void FlexItemsBaseDataAndDataRules()
        {
            List<long> books = new List<long> { 1, 2 };
            // Builds text from every argument, so the expected string shows books 1 and 2, then
            // 1001, FLEX01 and GL_VOUCHER, in that order.
            AppServer.Answer<ICommonService>("GetDataRule", a => "FBOOKID IN (" + string.Join(",", (List<long>)a[1]) + ") AND FACCOUNTID = " + a[2] + " AND " + a[3] + " ON " + a[4]);
            Assert.Equal("FBOOKID IN (1,2) AND FACCOUNTID = 1001 AND FLEX01 ON GL_VOUCHER", CommonServiceHelper.GetDataRule(ctx, books, 1001, "FLEX01", "GL_VOUCHER"));
            AssertCall<ICommonService>("GetDataRule", ctx, books, 1001L, "FLEX01", "GL_VOUCHER");
        }

        [Fact]
        public void BillTypesEnumsAndVoucherChecks()
        {
            AppServer.Answer<ICommonService>("GetBillTypeIDList", a => new List<string> { a[1] + "/" + a[2] + "/" + a[3] + "/" + a[4] });
            Assert.Equal(new List<string> { "AR_RECEIVABLE/1/2/True" }, CommonServiceHelper.GetBillTypeIDList(ctx, "AR_RECEIVABLE", "1"));
            // The helper is called with two arguments but the host receives four, so the helper
            // supplies "2" and true itself. The joined text AR_RECEIVABLE/1/2/True shows them.
            AssertCall<ICommonService>("GetBillTypeIDList", ctx, "AR_RECEIVABLE", "1", "2", true);
        }

        [Fact]
        public void BankAndCashAccounts()
        {
            List<long> orgs = new List<long> { 100, 200 };
            // Maps each org to org + 1, so 100 and 200 give 101 and 201.
            AppServer.Answer<ICommonService>("GetDefCashAccount", a => ((List<long>)a[1]).ToDictionary(org => org, org => org + 1));
            Assert.Equal(new Dictionary<long, long> { { 100, 101 }, { 200, 201 } }, CommonServiceHelper.GetDefCashAccount(ctx, orgs));
            AssertCall<ICommonService>("GetDefCashAccount", ctx, orgs);
        }

        [Fact]
        public void InvoiceScansAndArchives()
        {
            // InvoiceType has no named values, so 2 is cast in, and the script turns it back into
            // ARC-2.
            InvoiceInfo.InvoiceType type = (InvoiceInfo.InvoiceType)2;
            long[] ids = { 1, 2 };
            AppServer.Answer<ICommonService>("GetNewArchiveNo", a => "ARC-" + (int)(InvoiceInfo.InvoiceType)a[1]);
            AppServer.Answer<ICommonService>("ArchiveInvoice", a => null);
            string archiveNo = CommonServiceHelper.GetNewArchiveNo(ctx, type);
            // The archive number from the first call is fed into the second, and AssertCall checks
            // that it arrived as ARC-2.
            CommonServiceHelper.ArchiveInvoice(ctx, ids, type, archiveNo);
            Assert.Equal("ARC-2", archiveNo);
            AssertCall<ICommonService>("GetNewArchiveNo", ctx, type);
            AssertCall<ICommonService>("ArchiveInvoice", ctx, ids, type, "ARC-2");
        }

        [Fact]
        public void LoadSaveAndDeleteObjects()
        {
            // Three separate objects, so the comparison below can only pass if the same references
            // come back.
            Dictionary<long, DynamicObject> store = new Dictionary<long, DynamicObject> { { 1, new DynamicObject() }, { 2, new DynamicObject() }, { 3, new DynamicObject() } };
            AppServer.Answer<ICommonService>("LoadObjects", a => ((long[])a[2]).Select(id => store[id]).ToArray());
            // The IDs are out of order, so the result must follow the requested order, 3 then 1.
            long[] ids = { 3, 1 };
            Assert.Equal(new[] { store[3], store[1] }, CommonServiceHelper.LoadObjects(ctx, "BD_Currency", ids));
            AssertCall<ICommonService>("LoadObjects", ctx, "BD_Currency", ids);
        }
    }
}
