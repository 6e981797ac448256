/*
 * Declares one lookup of supplier IDs for a user across the given use-organization IDs.
 */
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ISupplierService
    {
        List<long> GetSupplierIdsByUserIdAndOrgIds(Context ctx, long userId, List<long> useOrgIds);
    }
}
