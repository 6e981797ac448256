/*
 * Declares one call returning DynamicObjects keyed by long for the given fids, with an incloudData
 * switch.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IEbankQueryComService
    {
        Dictionary<long, DynamicObject> GetReceiptFiles(Context ctxt, IEnumerable<long> fids, bool incloudData);
    }
}
