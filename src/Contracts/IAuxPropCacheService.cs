/*
 * Declares switching an auxiliary property cache on and off, refreshing it and reading from it.
 * GetAuxPropCacheTable returns a bool paired with a string.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IAuxPropCacheService
    {
        int EnableAuxPropCache(Context ctx);
        void DisEnableAuxPropCache(Context ctx);
        bool IsEnableAuxPropCache(Context ctx);
        int UpdateAllAuxPropCacheData(Context ctx);
        int UpdateAuxPropCacheData(Context ctx);
        Tuple<bool, string> GetAuxPropCacheTable(Context ctx);
        /// <summary>
        /// Returns DynamicObjects keyed by long for the given auxFlexIds, names and column type.
        /// </summary>
        Dictionary<long, DynamicObject> GetAuxPropDetailValue(Context ctx, IList<long> auxFlexIds, List<string> auxFlexNames, int columnType);
    }
}
