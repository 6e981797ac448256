/*
 * Declares statement and aging queries that work on a temporary table named by a string. The data
 * calls read from tempTable, and dropTempTable removes it, so it belongs after the last read.
 * Results come back as DataTables or DynamicObjectCollections, grouped per contact unit, per
 * customer or summed over aging keys.
 */
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IStatementService
    {
        string GetAgingTable(Context ctx, FilterParameter filter, string formID);
        DataTable GetDataByContactUnit(Context ctx, string tempTable, string contactUnitName);
        DataTable GetSumDataByContactUnit(Context ctx, string tempTable, List<string> agingKeys, string contactUnitName);
        string GetOrgsName(Context ctx, string orgs);
        DataTable GetCustomerData(Context ctx, string tempTable);
        /// <summary>
        /// GetContactData has two overloads; this one also narrows the results by settlement
        /// organization IDs.
        /// </summary>
        DynamicObjectCollection GetContactData(Context ctx, string tempTable, List<long> settleorgid);
        DynamicObjectCollection GetContactData(Context ctx, string tempTable);
        void dropTempTable(Context ctx, string tempTable);
    }
}
