/*
 * Declares one call that returns string lists keyed by long for a form id and a list of bill ids.
 */
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBankAccountStateService
    {
        Dictionary<long, List<string>> GetAccountingSerialNumbers(Context ctx, string formId, List<long> billIds);
    }
}
