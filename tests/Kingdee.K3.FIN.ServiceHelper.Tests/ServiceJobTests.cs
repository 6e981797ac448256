/*
 * Runs each service helper against AppServer, which lets a test script an answer for each contract
 * method. Every test registers an answer, calls the helper, checks what the helper returns, and
 * then checks the recorded call with AssertCall. An answer receives the argument array the helper
 * sent. Position 0 holds the context in every contract here except Calculate. Many answers build
 * their result from those arguments, or return null unless an argument is the expected instance,
 * so a matching return value also shows the arguments arrived in their slots. Casts such as
 * (long)a[1] unbox, and unboxing throws InvalidCastException if the helper boxed a different
 * numeric type; the L suffixes in AssertCall mark the arguments expected as long.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Contracts.CostConfig;
using Kingdee.K3.FIN.Contracts.Robot;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.CostConfig;
using Kingdee.K3.FIN.Core.IntForConfig;
using Kingdee.K3.FIN.Core.Match.Object;
using Kingdee.K3.FIN.Core.Object;
using Kingdee.K3.FIN.Core.Object.ER;
using Kingdee.K3.FIN.Core.Object.IV;
using Kingdee.K3.FIN.Core.Object.SC;
using Kingdee.K3.FIN.Core.Object.WB;
using Kingdee.K3.FIN.Core.Parameters;
using Kingdee.K3.FIN.ServiceHelper.CostConfig;
using Kingdee.K3.FIN.ServiceHelper.Robot;
using Xunit;

namespace Kingdee.K3.FIN.ServiceHelper.Tests
{
    /// <summary>
    /// One test for each helper file's job: the arguments reach the contract, the helper returns
    /// what the application server answered, and the connection is closed.
    /// </summary>
    public class ServiceJobTests : HostTest
    {
        [Fact]
        public void BankAccountPermissionChecks()
        {
            // The answer removes organization 200 from argument 4, turning {100, 200} into {100},
            // so an equal result shows the helper returned the server's list rather than its own
            // input.
            AppServer.Answer<IPermissionService>("PermissionAuthEx", a => ((List<long>)a[4]).Where(id => id != 200).ToList());
            List<long> orgs = new List<long> { 100, 200 };
            Assert.Equal(new List<long> { 100 }, AccessServiceHelper.PermissionAuthEx(ctx, "CN", "CN_BANKACNT", "QueryBalance", orgs));
            AssertCall<IPermissionService>("PermissionAuthEx", ctx, "CN", "CN_BANKACNT", "QueryBalance", orgs);
            // Argument 3 is unboxed as long, so this answer throws if the organization arrives as
            // int; it returns true only for 100.
            AppServer.Answer<IPermissionService>("PermissionPrintReceipt", a => (long)a[3] == 100);
            Assert.True(AccessServiceHelper.PermissionPrintReceipt(ctx, "CN", "CN_BANKACNT", 100));
            AssertCall<IPermissionService>("PermissionPrintReceipt", ctx, "CN", "CN_BANKACNT", 100L);
        }

        [Fact]
        public void AvailableAccountFiltering()
        {
            // Concatenating every argument traces their positions: orgs {1, 2} at 1, 7 at 2 and
            // true at 3 give TMP_1_2_7_True.
            AppServer.Answer<IAccountFilterService>("GetAvailableAcctIdTableIntersection", a => "TMP_" + string.Join("_", (List<long>)a[1]) + "_" + a[2] + "_" + a[3]);
            List<long> orgs = new List<long> { 1, 2 };
            Assert.Equal("TMP_1_2_7_True", AccountFilterServiceHelper.GetAvailableAcctIdTableIntersection(ctx, orgs, 7, true));
            AssertCall<IAccountFilterService>("GetAvailableAcctIdTableIntersection", ctx, orgs, 7L, true);
        }

        [Fact]
        public void OutboundStockAccountingAndItsProgress()
        {
            OutStockAcctgParameters parameters = new OutStockAcctgParameters();
            Dictionary<string, TaskProgressItem> progress = new Dictionary<string, TaskProgressItem> { { "compute-1", new TaskProgressItem() } };
            // Object == compares references, so the compute id comes back only when this exact
            // parameters object arrives; any other object yields null.
            AppServer.Answer<IAcctgStencilService>("OutStockAcctg", a => a[1] == parameters ? "compute-1" : null);
            AppServer.Answer<IAcctgStencilService>("GetAnsyProgress", a => progress[(string)a[1]]);
            // The second lookup is keyed by this id, so progress for compute-1 is reached only
            // through the value the first call returned.
            string computeId = AcctgStencilServiceHelper.OutStockAcctg(ctx, parameters);
            Assert.Same(progress["compute-1"], AcctgStencilServiceHelper.GetAnsyProgress(ctx, computeId));
            AssertCall<IAcctgStencilService>("OutStockAcctg", ctx, parameters);
            AssertCall<IAcctgStencilService>("GetAnsyProgress", ctx, "compute-1");
        }

        [Fact]
        public void AccountBookAndAdjustmentPeriods()
        {
            // Reading position 3 before position 2 shows where each value lands: book 1, year 2026
            // at 3 and flag true at 2 build 1.2026.True.
            AppServer.Answer<IAdjustPeriodService>("GetMutBookPeriodList", a => ((List<long>)a[1]).Select(book => book + "." + a[3] + "." + a[2]).ToList());
            List<long> books = new List<long> { 1, 2 };
            Assert.Equal(new List<string> { "1.2026.True", "2.2026.True" }, AdjustPeriodServiceHelper.GetMutBookPeriodList(ctx, books, true, 2026));
            AssertCall<IAdjustPeriodService>("GetMutBookPeriodList", ctx, books, true, 2026);
        }

        [Fact]
        public void ArApExchangeGainAndLossAllocation()
        {
            ArApAllocateExParameters parameters = new ArApAllocateExParameters();
            OperationResult result = new OperationResult();
            AppServer.Answer<IArApAllocateExcService>("GenAllocateExBill", a => a[1] == parameters ? result : null);
            Assert.Same(result, ArApAllocateExcServiceHelper.GenAllocateExBill(ctx, parameters));
            AssertCall<IArApAllocateExcService>("GenAllocateExBill", ctx, parameters);
        }

        [Fact]
        public void AuxiliaryPropertyCache()
        {
            // One entry is built per id in argument 1, so keys 11 and 12 can match only if the id
            // list reached the server.
            AppServer.Answer<IAuxPropCacheService>("GetAuxPropDetailValue", a => ((IList<long>)a[1]).ToDictionary(id => id, id => new DynamicObject()));
            List<long> ids = new List<long> { 11, 12 };
            List<string> names = new List<string> { "FColor" };
            Assert.Equal(ids, AuxPropCacheServiceHelper.GetAuxPropDetailValue(ctx, ids, names, 2).Keys);
            AssertCall<IAuxPropCacheService>("GetAuxPropDetailValue", ctx, ids, names, 2);
        }

        [Fact]
        public void BankAccountAccountingSerialNumbers()
        {
            // Each bill id maps to the form id and that bill id joined by a hyphen, so bill 6
            // under CN_PAYBILL yields CN_PAYBILL-6.
            AppServer.Answer<IBankAccountStateService>("GetAccountingSerialNumbers", a => ((List<long>)a[2]).ToDictionary(id => id, id => new List<string> { a[1] + "-" + id }));
            List<long> bills = new List<long> { 5, 6 };
            Dictionary<long, List<string>> numbers = BankAccountStateServiceHelper.GetAccountingSerialNumbers(ctx, "CN_PAYBILL", bills);
            Assert.Equal(new List<string> { "CN_PAYBILL-6" }, numbers[6]);
            AssertCall<IBankAccountStateService>("GetAccountingSerialNumbers", ctx, "CN_PAYBILL", bills);
        }

        [Fact]
        public void SubmitAndAuditABill()
        {
            Dictionary<long, OperationResult> results = new Dictionary<long, OperationResult> { { 42, new OperationResult() } };
            // The bill id is looked up by unboxing argument 2 as long; any id other than 42 throws
            // KeyNotFoundException inside the answer.
            AppServer.Answer<IBillOperateService>("SubmitAduitBill", a => results[(long)a[2]]);
            Assert.Same(results[42], BillOperateServiceHelper.SubmitAduitBill(ctx, "AR_RECEIVEBILL", 42));
            AssertCall<IBillOperateService>("SubmitAduitBill", ctx, "AR_RECEIVEBILL", 42L);
        }

        [Fact]
        public void InventoryVoucherTempTables()
        {
            // The single tuple is built from slot 6, then slots 4 and 5, then slots 1 to 3, giving
            // STK_InStock, T_2026_4 and 1/2/3 for the call below.
            AppServer.Answer<IBuildVoucherCBService>("GetReplaceTempTable", a => new List<Tuple<string, string, string>> { Tuple.Create((string)a[6], "T_" + a[4] + "_" + a[5], a[1] + "/" + a[2] + "/" + a[3]) });
            List<DynamicObject> books = new List<DynamicObject> { new DynamicObject() };
            List<Tuple<string, string, string>> tables = BuildVoucherCBServiceHelper.GetReplaceTempTable(ctx, 1, 2, 3, 2026, 4, "STK_InStock", true, books, false);
            Assert.Equal(Tuple.Create("STK_InStock", "T_2026_4", "1/2/3"), Assert.Single(tables));
            // The first three ids are expected as long, while 2026 and 4 are expected as int.
            AssertCall<IBuildVoucherCBService>("GetReplaceTempTable", ctx, 1L, 2L, 3L, 2026, 4, "STK_InStock", true, books, false);
        }

        [Fact]
        public void ArApSplitTables()
        {
            // Joins arguments 1 to 5, so T_AR with 1, 2, 3 and 9 gives T_AR_1_2_3_9.
            AppServer.Answer<ICASplitTableService>("GetOrCreateTargetTable", a => a[1] + "_" + a[2] + "_" + a[3] + "_" + a[4] + "_" + a[5]);
            Assert.Equal("T_AR_1_2_3_9", CASplitTableServiceHelper.GetOrCreateTargetTable(ctx, "T_AR", 1, 2, 3, 9));
            AssertCall<ICASplitTableService>("GetOrCreateTargetTable", ctx, "T_AR", 1L, 2L, 3L, 9L);
        }

        [Fact]
        public void ArApSplitHistoryLog()
        {
            Dictionary<int, DynamicObject> logs = new Dictionary<int, DynamicObject> { { 3, new DynamicObject() } };
            // The helper LoadSpliteTableLogByPeriod reaches the contract method
            // LoadSpliteTableLogByVersionId, and argument 1 arrives as int 3.
            AppServer.Answer<ICASpliteHistoryTableLogService>("LoadSpliteTableLogByVersionId", a => logs[(int)a[1]]);
            Assert.Same(logs[3], CASpliteHistoryTableLogServiceHelper.LoadSpliteTableLogByPeriod(ctx, 3));
            AssertCall<ICASpliteHistoryTableLogService>("LoadSpliteTableLogByVersionId", ctx, 3);
        }

        [Fact]
        public void ArApSplitHistoryTables()
        {
            OperateOption option = new OperateOption();
            AppServer.Answer<ICASplitHistoryTableService>("SplitePrepare", a => a[1] == option ? "compute-2" : null);
            Assert.Equal("compute-2", CASpliteHistoryTableServiceHelper.SplitePrepare(ctx, option));
            AssertCall<ICASplitHistoryTableService>("SplitePrepare", ctx, option);
        }

        [Fact]
        public void GlPeriodSplitTables()
        {
            AppServer.Answer<ICBSplitTableService>("GetOrCreateTargetTable", a => a[1] + "_" + a[2] + "_" + a[3]);
            // The target table call and the enablement check go to two different contracts, so
            // each is scripted and checked separately.
            AppServer.Answer<IPartionTableService>("EnabledSplitTable", a => true);
            Assert.Equal("T_CB_8_True", CBSplitTableServiceHelper.GetOrCreateTargetTable(ctx, "T_CB", 8, true));
            Assert.True(CBSplitTableServiceHelper.EnabledSplitTable(ctx));
            AssertCall<ICBSplitTableService>("GetOrCreateTargetTable", ctx, "T_CB", 8L, true);
            AssertCall<IPartionTableService>("EnabledSplitTable", ctx);
        }

        [Fact]
        public void CashAndBankQueries()
        {
            // Each date contributes only its day of month: orgs 100,101, then 1, days 1 and 31,
            // then 2 and 3 give 100,101;1;1-31;2;3.
            AppServer.Answer<ICNOpenService>("GetCashJournalBalance", a => string.Join(",", (long[])a[1]) + ";" + a[2] + ";" + ((DateTime)a[3]).Day + "-" + ((DateTime)a[4]).Day + ";" + a[5] + ";" + a[6]);
            long[] orgs = { 100, 101 };
            DateTime start = new DateTime(2026, 3, 1);
            DateTime end = new DateTime(2026, 3, 31);
            Assert.Equal("100,101;1;1-31;2;3", CNOpenServiceHelper.GetCashJournalBalance(ctx, orgs, 1, start, end, 2, 3));
            AssertCall<ICNOpenService>("GetCashJournalBalance", ctx, orgs, 1L, start, end, 2L, 3L);
        }

        [Fact]
        public void Calculation()
        {
            // Position 0 holds the expression itself, because this contract call carries no
            // context. The string 2+3 splits into 2 and 3, which sum to 5, and the flag true keeps
            // the sign positive.
            AppServer.Answer<ICalculateService>("Calculate", a => (double)((string)a[0]).Split('+').Sum(int.Parse) * ((bool)a[1] ? 1 : -1));
            Assert.Equal(5.0, CalculateServiceHelper.Calculate(ctx, "2+3", true));
            // The context given to the helper does not appear among the expected arguments.
            AssertCall<ICalculateService>("Calculate", "2+3", true);
        }

        [Fact]
        public void BillNumbers()
        {
            // One BillNoInfo is built per object in argument 1, so two bills give a count of two.
            AppServer.Answer<ICallService>("GetBillNo", a => ((DynamicObject[])a[1]).Select(o => new BillNoInfo()).ToList());
            DynamicObject[] bills = { new DynamicObject(), new DynamicObject() };
            Assert.Equal(2, CallServiceHelper.GetBillNo(ctx, bills, "AR_RECEIVEBILL").Count);
            AssertCall<ICallService>("GetBillNo", ctx, bills, "AR_RECEIVEBILL");
        }

        [Fact]
        public void AccountReconciliationChecks()
        {
            TempTableFilter filter = new TempTableFilter();
            AppServer.Answer<ICheckAccountBisService>("GetARInvoiceCheckData", a => a[1] == filter ? "TMP_AR_INVOICE" : null);
            Assert.Equal("TMP_AR_INVOICE", CheckAccountBisServiceHelper.GetARInvoiceCheckData(ctx, filter));
            AssertCall<ICheckAccountBisService>("GetARInvoiceCheckData", ctx, filter);
        }

        [Fact]
        public void PeriodClosingOperationLog()
        {
            List<CloseAcctOperObject> log = new List<CloseAcctOperObject> { new CloseAcctOperObject(), new CloseAcctOperObject() };
            // The helper is called as a statement, so this null is never inspected; only the
            // recorded call is checked.
            AppServer.Answer<ICloseAcctOperInfoService>("BatchRecordCloseAcctOperInfo", a => null);
            CloseAcctOperInfoServiceHelper.BatchRecordCloseAcctOperInfo(ctx, log);
            AssertCall<ICloseAcctOperInfoService>("BatchRecordCloseAcctOperInfo", ctx, log);
        }

        [Fact]
        public void CostCalculationAndItsProgress()
        {
            CalOption option = new CalOption();
            TaskProgressItem item = new TaskProgressItem();
            AppServer.Answer<ICostCalService>("CostCalExecute", a => a[1] == option ? "compute-3" : null);
            // Progress is found by the compute id at position 2, with the service type at 1;
            // (CalServiceType)1 is passed through as it stands.
            AppServer.Answer<ICostCalService>("GetScheduleProgress", a => (string)a[2] == "compute-3" ? item : null);
            string computeId = CostCalServiceHelper.CostCalExecute(ctx, option);
            Assert.Same(item, CostCalServiceHelper.GetScheduleProgress(ctx, (CalServiceType)1, computeId));
            AssertCall<ICostCalService>("CostCalExecute", ctx, option);
            AssertCall<ICostCalService>("GetScheduleProgress", ctx, (CalServiceType)1, "compute-3");
        }

        [Fact]
        public void CostRollupCalculationServer()
        {
            AppServer.Answer<ICallCalServer>("GetCalServerInfo", a =>
            {
                // The answer writes into slot 2, the out parameter's slot, and the test then
                // expects that list in info. The helper must therefore hand back, through its out
                // parameter, the value written into the argument array.
                a[2] = new List<string> { "server of " + a[1] };
                return 1;
            });
            // The 1 compared here is the answer's own return value.
            Assert.Equal(1, CalServerHelper.GetCalServerInfo(ctx, "rollup", out List<string> info));
            Assert.Equal(new List<string> { "server of rollup" }, info);
            AssertCall<ICallCalServer>("GetCalServerInfo", ctx, "rollup", info);
        }

        [Fact]
        public void CostRollupConfiguration()
        {
            BusinessInfo info = new BusinessInfo();
            Dictionary<string, ConfigInfoTable> tables = new Dictionary<string, ConfigInfoTable> { { "CB_ROLLUP:FIELDS:4", new ConfigInfoTable() } };
            // The lookup key joins positions 2 to 4; the version arrives as a long and prints as
            // 4, giving CB_ROLLUP:FIELDS:4.
            AppServer.Answer<IConfigServer>("LoadVersions", a => a[1] == info ? tables[a[2] + ":" + a[3] + ":" + a[4]] : null);
            Assert.Same(tables["CB_ROLLUP:FIELDS:4"], ConfigServerHelper.LoadVersions(ctx, info, "CB_ROLLUP", "FIELDS", 4));
            AssertCall<IConfigServer>("LoadVersions", ctx, info, "CB_ROLLUP", "FIELDS", 4L);
        }

        [Fact]
        public void CostLibrary()
        {
            List<Tuple<long, int>> dimensions = new List<Tuple<long, int>> { Tuple.Create(1L, 2026), Tuple.Create(2L, 2025) };
            // Only the first item of each dimension tuple is joined, followed by the flag:
            // 1,2:True.
            AppServer.Answer<ICostLibraryService>("EnableOrClosePrepare", a => string.Join(",", ((List<Tuple<long, int>>)a[1]).Select(d => d.Item1)) + ":" + a[2]);
            Assert.Equal("1,2:True", CostLibraryServiceHelper.EnableOrClosePrepare(ctx, dimensions, true));
            AssertCall<ICostLibraryService>("EnableOrClosePrepare", ctx, dimensions, true);
        }

        [Fact]
        public void DepositSchemeLog()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object> { { "FSchemeId", 3L } };
            OperationResult result = new OperationResult();
            // The helper returns nothing, so the null answer is never read.
            AppServer.Answer<IDepositLogService>("DepositSchemeLog", a => null);
            DepositLogServicehelper.DepositSchemeLog(ctx, parameters, result, (DepositOperaType)2);
            AssertCall<IDepositLogService>("DepositSchemeLog", ctx, parameters, result, (DepositOperaType)2);
        }

        [Fact]
        public void ElectronicInvoices()
        {
            List<InvoiceRandomCode> codes = new List<InvoiceRandomCode> { new InvoiceRandomCode(), new InvoiceRandomCode() };
            // Echoes the two credentials as client:secret.
            AppServer.Answer<IEInvoiceService>("GetAccessToken", a => a[1] + ":" + a[2]);
            AppServer.Answer<IEInvoiceService>("UpdateEInvoiceRandomCode", a => null);
            Assert.Equal("client:secret", EInvoiceServiceHelper.GetAccessToken(ctx, "client", "secret"));
            EInvoiceServiceHelper.UpdateEInvoiceRandomCode(ctx, codes);
            AssertCall<IEInvoiceService>("GetAccessToken", ctx, "client", "secret");
            AssertCall<IEInvoiceService>("UpdateEInvoiceRandomCode", ctx, codes);
        }

        [Fact]
        public void BankReceiptFiles()
        {
            // Ids are kept only when the flag at 2 is true; false would yield an empty dictionary,
            // and the key comparison below would fail.
            AppServer.Answer<IEbankQueryComService>("GetReceiptFiles", a => ((IEnumerable<long>)a[1]).Where(id => (bool)a[2]).ToDictionary(id => id, id => new DynamicObject()));
            long[] fids = { 31, 32 };
            Assert.Equal(fids, EbankQueryComServiceHelper.GetReceiptFiles(ctx, fids, true).Keys);
            AssertCall<IEbankQueryComService>("GetReceiptFiles", ctx, fids, true);
        }

        [Fact]
        public void GlVouchersForCashManagement()
        {
            BalanceQueryObject query = new BalanceQueryObject();
            List<DynamicObject> vouchers = new List<DynamicObject> { new DynamicObject() };
            // The vouchers come back only when the same query instance arrives.
            AppServer.Answer<IGlVoucherForCNService>("GetVchDataCollection", a => a[1] == query ? vouchers : null);
            Assert.Same(vouchers, GlVoucherForCNServiceHelper.GetVchDataCollection(ctx, query));
            AssertCall<IGlVoucherForCNService>("GetVchDataCollection", ctx, query);
        }

        [Fact]
        public void CostUserParameters()
        {
            BusinessInfo info = new BusinessInfo();
            DynamicObject parameter = new DynamicObject();
            // Returns true only when the id at 4, unboxed as long, is 16394 and the same parameter
            // object sits at 2, so the int literal given to the helper must arrive as long.
            AppServer.Answer<IHS_UserParamterService>("Save", a => (long)a[4] == 16394 && a[2] == parameter);
            Assert.True(HS_UserParamterServiceHelper.Save(ctx, info, parameter, "HS_UserParameter", 16394, "cost"));
            AssertCall<IHS_UserParamterService>("Save", ctx, info, parameter, "HS_UserParameter", 16394L, "cost");
        }

        [Fact]
        public void InventoryCostData()
        {
            List<IVCostParamsObject> parameters = new List<IVCostParamsObject> { new IVCostParamsObject(), new IVCostParamsObject() };
            // Returns just the first of the two parameter objects, and the expected sequence is
            // taken from the same list.
            AppServer.Answer<IIVCommonService>("GetCostData", a => ((List<IVCostParamsObject>)a[1]).Take(1).ToList());
            Assert.Equal(parameters.Take(1), IVCommonServiceHelper.GetCostData(ctx, parameters));
            AssertCall<IIVCommonService>("GetCostData", ctx, parameters);
        }

        [Fact]
        public void IntelligentForecast()
        {
            BillView view = new BillView();
            InForQueryObject query = new InForQueryObject();
            // Requires both the same view instance and the field name FAmount.
            AppServer.Answer<IIntelligentForecastService>("GetIntelligentForecastSql", a => a[1] == view && (string)a[2] == "FAmount" ? query : null);
            Assert.Same(query, IntelligentForecastServiceHelper.GetIntelligentForecastSql(ctx, view, "FAmount"));
            AssertCall<IIntelligentForecastService>("GetIntelligentForecastSql", ctx, view, "FAmount");
        }

        [Fact]
        public void AutomaticMatchConfiguration()
        {
            // Both bounds are unboxed as int; 3 is less than 9, so the answer is true.
            AppServer.Answer<IMatchConfigAutoSerice>("DeleteFieldConfig", a => (int)a[1] < (int)a[2]);
            Assert.True(MatchConfigAutoSericeHelper.DeleteFieldConfig(ctx, 3, 9));
            AssertCall<IMatchConfigAutoSerice>("DeleteFieldConfig", ctx, 3, 9);
        }

        [Fact]
        public void Matching()
        {
            MatchParameters parameters = new MatchParameters();
            AppServer.Answer<IMatchService>("Match", a => a[1] == parameters ? "task-1" : null);
            Assert.Equal("task-1", MatchServiceHelper.Match(ctx, parameters));
            AssertCall<IMatchService>("Match", ctx, parameters);
        }

        [Fact]
        public void NetworkControl()
        {
            FormMetadata form = new FormMetadata();
            FormOperation operation = new FormOperation();
            List<FormOperation> mutex = new List<FormOperation> { new FormOperation(), new FormOperation() };
            NetworkCtrlResult result = new NetworkCtrlResult();
            // Checks the form, the operation and the key at 4 but not the mutex list, which only
            // the recorded call covers.
            AppServer.Answer<INetControlService>("GetMutexOperationNetCtlResult", a => a[1] == form && a[2] == operation && (string)a[4] == "1001" ? result : null);
            Assert.Same(result, NetControlServiceHelper.GetMutexOperationNetCtlResult(ctx, form, operation, mutex, "1001"));
            AssertCall<INetControlService>("GetMutexOperationNetCtlResult", ctx, form, operation, mutex, "1001");
        }

        [Fact]
        public void OutInStockIndex()
        {
            // Weights the first three ids by 1000, 100 and 10, then adds year and period: 1000 +
            // 200 + 30 + 2026 + 4 = 3260, written below as 1234 + 2026.
            AppServer.Answer<IOutInStockIndexService>("GetAcctgID", a => (long)a[1] * 1000 + (long)a[2] * 100 + (long)a[3] * 10 + (int)a[4] + (int)a[5]);
            Assert.Equal(1234 + 2026L, OutInStockIndexServiceHelper.GetAcctgID(ctx, 1, 2, 3, 2026, 4));
            AssertCall<IOutInStockIndexService>("GetAcctgID", ctx, 1L, 2L, 3L, 2026, 4);
        }

        [Fact]
        public void LastPatchId()
        {
            // Distinguishes a null context from a present one, so pat-ctx shows the helper sent a
            // context at position 0.
            AppServer.Answer<IPatService>("GetLastPatGuid", a => "pat-" + (a[0] == null ? "none" : "ctx"));
            Assert.Equal("pat-ctx", PatServerHelper.GetLastPatGuid(ctx));
            AssertCall<IPatService>("GetLastPatGuid", ctx);
        }

        [Fact]
        public void PurchaseCostDetail()
        {
            List<long> payables = new List<long> { 7, 8 };
            OperationResult result = new OperationResult();
            // Checks only that the payable list holds two ids.
            AppServer.Answer<IPurchaseCostDetailService>("UpdatePurchaseCostDetail", a => ((List<long>)a[1]).Count == 2 ? result : null);
            Assert.Same(result, PurchaseCostDetailServiceHelper.UpdatePurchaseCostDetail(ctx, payables));
            AssertCall<IPurchaseCostDetailService>("UpdatePurchaseCostDetail", ctx, payables);
        }

        [Fact]
        public void ReceiptBills()
        {
            // Multiplies each receipt id by ten, so {1, 2} becomes {10, 20}.
            AppServer.Answer<IReceiptBillCommonService>("GetVoucherIds", a => ((List<long>)a[1]).Select(id => id * 10).ToList());
            List<long> receipts = new List<long> { 1, 2 };
            Assert.Equal(new List<long> { 10, 20 }, ReceiptBillCommonServiceHelper.GetVoucherIds(ctx, receipts));
            AssertCall<IReceiptBillCommonService>("GetVoucherIds", ctx, receipts);
        }

        [Fact]
        public void BillVoucherRecords()
        {
            // Negates the flag, so a false result shows the value came from the answer and was not
            // the input true echoed back.
            AppServer.Answer<IRecordBillVchInfoService>("UpdateForRecordBillVchInfo", a => !(bool)a[1]);
            Assert.False(RecordBillVchInfoServiceHelper.UpdateForRecordBillVchInfo(ctx, true));
            AssertCall<IRecordBillVchInfoService>("UpdateForRecordBillVchInfo", ctx, true);
        }

        [Fact]
        public void FinanceRobotParameters()
        {
            List<string> stored = new List<string> { "auto" };
            // Returns the stored list only for id 5 and AR; the generic helper hands it back typed
            // as List<string>.
            AppServer.Answer<IFinRobotService>("GetRobotPara", a => (long)a[1] == 5 && (string)a[2] == "AR" ? stored : null);
            Assert.Same(stored, FinRobotServiceHelper.GetRobotPara<List<string>>(ctx, 5, "AR"));
            AssertCall<IFinRobotService>("GetRobotPara", ctx, 5L, "AR");
        }

        [Fact]
        public void GlSplitHistoryLog()
        {
            Dictionary<string, DynamicObject> logs = new Dictionary<string, DynamicObject> { { "2026.3", new DynamicObject() } };
            // The period string itself is the lookup key, so any other text throws
            // KeyNotFoundException.
            AppServer.Answer<ISpliteHistoryTableLogService>("LoadSpliteTableLogByPeriod", a => logs[(string)a[1]]);
            Assert.Same(logs["2026.3"], SpliteHistoryTableLogServiceHelper.LoadSpliteTableLogByPeriod(ctx, "2026.3"));
            AssertCall<ISpliteHistoryTableLogService>("LoadSpliteTableLogByPeriod", ctx, "2026.3");
        }

        [Fact]
        public void GlSplitHistoryTables()
        {
            // 9 is above 6, so cover mode is reported as true.
            AppServer.Answer<ISplitHistoryTableService>("CheckIsCoverMode", a => (int)a[1] > 6);
            Assert.True(SpliteHistoryTableServiceHelper.CheckIsCoverMode(ctx, 9));
            AssertCall<ISplitHistoryTableService>("CheckIsCoverMode", ctx, 9);
        }

        [Fact]
        public void StatementsAndAging()
        {
            FilterParameter filter = new FilterParameter();
            // Appends the report form id to the table name, but only when the same filter instance
            // arrives.
            AppServer.Answer<IStatementService>("GetAgingTable", a => a[1] == filter ? "TMP_AGING_" + a[2] : null);
            Assert.Equal("TMP_AGING_AR_AgingAnalysis", StatementServiceHelper.GetAgingTable(ctx, filter, "AR_AgingAnalysis"));
            AssertCall<IStatementService>("GetAgingTable", ctx, filter, "AR_AgingAnalysis");
        }

        [Fact]
        public void Suppliers()
        {
            // Adds the user id at 1 to each organization at 2: 100 + 5 and 200 + 5 give 105 and
            // 205.
            AppServer.Answer<ISupplierService>("GetSupplierIdsByUserIdAndOrgIds", a => ((List<long>)a[2]).Select(org => org + (long)a[1]).ToList());
            List<long> orgs = new List<long> { 100, 200 };
            Assert.Equal(new List<long> { 105, 205 }, SupplierServiceHelper.GetSupplierIdsByUserIdAndOrgIds(ctx, 5, orgs));
            AssertCall<ISupplierService>("GetSupplierIdsByUserIdAndOrgIds", ctx, 5L, orgs);
        }

        [Fact]
        public void ArApVerification()
        {
            // Returns the count of ids plus the length of the form id: 2 + 14 = 16.
            AppServer.Answer<IVerificationService>("AutoVerifyData", a => ((List<string>)a[1]).Count + ((string)a[3]).Length);
            List<string> fids = new List<string> { "1", "2" };
            Assert.Equal(2 + "AR_RECEIVEBILL".Length, VerificationServiceHelper.AutoVerifyData(ctx, fids, "AR_Verify", "AR_RECEIVEBILL"));
            AssertCall<IVerificationService>("AutoVerifyData", ctx, fids, "AR_Verify", "AR_RECEIVEBILL");
        }

        [Fact]
        public void VoucherSearch()
        {
            DateTime start = new DateTime(2026, 3, 1);
            DateTime end = new DateTime(2026, 3, 31);
            // Returns true only for AR, organization 100 and a start date earlier than the end
            // date.
            AppServer.Answer<IVouProduceSearchService>("CheckExistsNoGLVchBill", a => (string)a[1] == "AR" && (long)a[2] == 100 && (DateTime)a[3] < (DateTime)a[4]);
            Assert.True(VouProduceSearchServiceHelper.CheckExistsNoGLVchBill(ctx, "AR", 100, start, end));
            AssertCall<IVouProduceSearchService>("CheckExistsNoGLVchBill", ctx, "AR", 100L, start, end);
        }

        [Fact]
        public void VoucherGeneration()
        {
            BizVchMakeSchemeInfor scheme = new BizVchMakeSchemeInfor { SelectBooks = new List<long> { 1, 2 } };
            // Builds one result per selected book, so books {1, 2} give two results.
            AppServer.Answer<IBuildVoucherService>("BuildVoucher", a => ((BizVchMakeSchemeInfor)a[1]).SelectBooks.Select(book => (IOperationResult)new OperationResult()).ToList());
            AppServer.Answer<IBuildVoucherAutoService>("BuildVoucherInfo", a => null);
            AppServer.Answer<IBuildVoucherScheduleService>("BuildVoucherByScheme", a => null);
            List<string> bills = new List<string> { "AR001", "AR002" };
            List<int> schemes = new List<int> { 4, 5 };

            Assert.Equal(2, VoucherGenerateServiceHelper.VoucherGenerate(ctx, scheme).Count);
            VoucherGenerateServiceHelper.BuildVoucherInfo(ctx, "AR", "AR_RECEIVEBILL", bills, true);
            VoucherGenerateServiceHelper.BuildVoucherByScheme(ctx, schemes);

            // Three calls are recorded in this test, so the BuildVoucher call is picked out by its
            // method name and its closing is checked directly.
            AppServerCall build = Assert.Single(AppServer.Calls, c => c.Method == "BuildVoucher");
            BizVchMakeSchemeInfor sent = (BizVchMakeSchemeInfor)build.Arguments[1];
            // The sent scheme is checked field by field: its book list must be the same instance
            // as the one supplied, and its LogType must be NormalVoucherLogType.
            Assert.Same(scheme.SelectBooks, sent.SelectBooks);
            Assert.Equal(LogType.NormalVoucherLogType, sent.LogType);
            Assert.True(build.Closed);
            AssertCall<IBuildVoucherAutoService>("BuildVoucherInfo", ctx, "AR", "AR_RECEIVEBILL", bills, true);
            AssertCall<IBuildVoucherScheduleService>("BuildVoucherByScheme", ctx, schemes);
        }

        [Fact]
        public void BankLink()
        {
            Dictionary<long, List<long>> entries = new Dictionary<long, List<long>> { { 1, new List<long> { 11, 12 } } };
            List<long> payEntries = new List<long> { 11, 12 };
            OperationResult submitted = new OperationResult();
            OperationResult synced = new OperationResult();
            // Returns the submitted result only when entry key 1 is present at 2 and the rule name
            // at 3 is rule.
            AppServer.Answer<IWBOpenService>("SubmitToBankPay", a => ((Dictionary<long, List<long>>)a[2]).ContainsKey(1) && (string)a[3] == "rule" ? submitted : null);
            AppServer.Answer<IWBOpenService>("SynDataFromBank", a => null);

            Assert.Same(submitted, WBOpenServiceHelper.SubmitToBankPay(ctx, "AP_PAYBILL", entries, "rule"));
            // The result object is passed in as an argument and recorded with the call; the helper
            // returns nothing.
            WBOpenServiceHelper.SynDataFromBank(ctx, "AP_PAYBILL", payEntries, synced);

            AssertCall<IWBOpenService>("SubmitToBankPay", ctx, "AP_PAYBILL", entries, "rule");
            AssertCall<IWBOpenService>("SynDataFromBank", ctx, "AP_PAYBILL", payEntries, synced);
        }

        [Fact]
        public void ShopFloorWorkHours()
        {
            // The helper returns nothing, so only the recorded temporary table name is checked.
            AppServer.Answer<IWoekHoursForSFCService>("UpdateWorkHourFromSFC", a => null);
            WorkHoursForSFCServiceHelper.UpdateWorkHourFromSFC(ctx, "TMP_SFC_HOURS");
            AssertCall<IWoekHoursForSFCService>("UpdateWorkHourFromSFC", ctx, "TMP_SFC_HOURS");
        }

        [Fact]
        public void WorkbenchVerification()
        {
            OperateOption option = new OperateOption();
            Dictionary<long, DynamicObject> results = new Dictionary<long, DynamicObject> { { 1 + 2 + 3, new DynamicObject() } };
            // The lookup key is the sum of the three ids, 1 + 2 + 3 = 6, and the option at 4 must
            // be the same instance.
            AppServer.Answer<IWorkbenchVerifyService>("ExecuteWorkbenchVerify", a => a[4] == option ? results[(long)a[1] + (long)a[2] + (long)a[3]] : null);
            Assert.Same(results[6], WorkbenchVerifyServiceHelper.ExecuteWorkbenchVerify(ctx, 1, 2, 3, option));
            AssertCall<IWorkbenchVerifyService>("ExecuteWorkbenchVerify", ctx, 1L, 2L, 3L, option);
        }
    }
}
