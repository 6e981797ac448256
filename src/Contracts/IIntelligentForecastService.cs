/*
 * Declares one call that builds an InForQueryObject from a bill view and a field name.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.K3.FIN.Core.IntForConfig;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IIntelligentForecastService
    {
        InForQueryObject GetIntelligentForecastSql(Context ctx, IBillView view, string strFCFieldName);
    }
}
