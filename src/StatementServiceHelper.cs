/*
 * Forwards aging-table work to IStatementService. GetAgingTable works from a filter and form ID
 * and returns a string. The other reads take a tempTable name and fetch customer data,
 * per-contact-unit or summed data, contact data with or without settlement org IDs, and org names.
 * dropTempTable is also called with a table name. The helper stores no table name, so whichever
 * table the reads use must be passed on every call, dropTempTable included. Each method opens its
 * own service from ServiceFactory and closes it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using System;
using System.Collections.Generic;
using System.Data;

namespace Kingdee.K3.FIN.ServiceHelper
{
    /// <summary>
    /// 对账单服务类
    /// </summary>
    public class StatementServiceHelper
    {

        /// <summary>
        /// 统计账龄分析表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filter">账龄分析表条件</param>
        public static string GetAgingTable(Context ctx, FilterParameter filter, string formID)
        {
            // Each method takes its own service instance. Successive calls share nothing on the
            // helper side except the tempTable name the caller passes in.
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                // filter and formID go through unchanged; no query text is built in this helper.
                return service.GetAgingTable(ctx, filter,formID);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据往来户获取账龄分析表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="contactUnitName">往来户</param>
        /// <returns>账龄分析表数据</returns>
        public static DataTable GetDataByContactUnit(Context ctx, String tempTable, string contactUnitName)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                // tempTable and contactUnitName are forwarded without checks, so an empty or null
                // name reaches the service as is.
                return service.GetDataByContactUnit(ctx, tempTable, contactUnitName);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static System.Data.DataTable GetSumDataByContactUnit(Context ctx, String tempTable,List<string> agingKeys, string contactUnitName)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                // agingKeys is forwarded together with the contact unit name; the helper does not
                // check it for null or empty.
                return service.GetSumDataByContactUnit(ctx, tempTable, agingKeys, contactUnitName);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取账龄分析表的表头组织
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgs">组织ids</param>
        /// <returns>组织名称</returns>
        public static String GetOrgsName(Context ctx,String orgs)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                // orgs is a single string, unlike the List<long> taken by GetContactData, so the
                // caller must already have it in the form the service reads.
                return service.GetOrgsName(ctx, orgs);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获得客户的账龄分析表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <returns>客户账龄分析表数据</returns>
        public static DataTable GetCustomerData(Context ctx,String tempTable)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                return service.GetCustomerData(ctx, tempTable);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This overload narrows the contact data by settlement org IDs; the next one passes only
        /// the table name.
        /// </summary>
        public static DynamicObjectCollection GetContactData(Context ctx, String tempTable,List<long> settleorgid)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                return service.GetContactData(ctx, tempTable,settleorgid);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetContactData(Context ctx, String tempTable)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                return service.GetContactData(ctx, tempTable);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static void dropTempTable(Context ctx, String tempTable)
        {
            Kingdee.K3.FIN.Contracts.IStatementService service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<Kingdee.K3.FIN.Contracts.IStatementService>(ctx);
            try
            {
                // A void call. An exception from the service still runs the finally, so the
                // service is closed.
                service.dropTempTable(ctx, tempTable);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

    }
}
