/*
 * Declares saving and loading of configuration data. Save takes two DynamicObjects and yields an
 * IOperationResult, Load fetches a ConfigInfoTable by id, and the other three take a form id and a
 * key.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.CostConfig;

namespace Kingdee.K3.FIN.Contracts.CostConfig
{
    public interface IConfigServer
    {
        IOperationResult Save(Context ctx, BusinessInfo info, DynamicObject key, DynamicObject xmlobj);
        ConfigInfoTable LoadVersions(Context ctx, BusinessInfo info, string fromId, string sKey, long versions);
        ConfigInfoTable Load(Context ctx, BusinessInfo info, string id);
        List<CostRollupFieldConfig> GetFieldConfigs(Context ctx, string fromId, string sKey, long versions);
        /// <summary>
        /// Returns a long, the same type as the versions argument that LoadVersions and
        /// GetFieldConfigs accept.
        /// </summary>
        long MaxVersions(Context ctx, string fromId, string sKey);
    }
}
