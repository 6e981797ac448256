/*
 * Saves and reads cost-configuration data through IConfigServer. Save passes a BusinessInfo and
 * two DynamicObjects and returns the operation result. LoadVersions and GetFieldConfigs look data
 * up by fromId and sKey with an optional version, Load looks it up by a single id, and MaxVersions
 * takes the same fromId and sKey and returns a long. Every call opens and closes its own service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Contracts.CostConfig;
using Kingdee.K3.FIN.Core.CostConfig;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper.CostConfig
{
    public static class ConfigServerHelper
    {
        public static IOperationResult Save(Context ctx, BusinessInfo info, DynamicObject Key, DynamicObject xmlobj)
        {
            IConfigServer service = ServiceFactory.GetService<IConfigServer>(ctx);
            try
            {
                // The IOperationResult is returned exactly as the service built it; this helper
                // does not inspect it for errors.
                return service.Save(ctx, info, Key, xmlobj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// versions defaults to 0L and is forwarded unchanged, so leaving it out equals passing 0.
        /// </summary>
        public static ConfigInfoTable LoadVersions(Context ctx, BusinessInfo info, string fromId, string sKey, long versions = 0L)
        {
            IConfigServer service = ServiceFactory.GetService<IConfigServer>(ctx);
            try
            {
                return service.LoadVersions(ctx, info, fromId, sKey, versions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static ConfigInfoTable Load(Context ctx, BusinessInfo info, string id)
        {
            IConfigServer service = ServiceFactory.GetService<IConfigServer>(ctx);
            try
            {
                return service.Load(ctx, info, id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same fromId, sKey and versions parameters as LoadVersions, with the same 0L
        /// default.
        /// </summary>
        public static List<CostRollupFieldConfig> GetFieldConfigs(Context ctx, string fromId, string sKey, long versions = 0L)
        {
            IConfigServer service = ServiceFactory.GetService<IConfigServer>(ctx);
            try
            {
                return service.GetFieldConfigs(ctx, fromId, sKey, versions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a long, the same type as the versions argument taken by LoadVersions and
        /// GetFieldConfigs.
        /// </summary>
        public static long MaxVersions(Context ctx, string fromId, string sKey)
        {
            IConfigServer service = ServiceFactory.GetService<IConfigServer>(ctx);
            try
            {
                return service.MaxVersions(ctx, fromId, sKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
