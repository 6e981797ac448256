/*
 * Declares three calls keyed by a context and a string key; two return an int and hand back a list
 * through an out parameter, and the third returns a bool.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Core.CostRollup;

namespace Kingdee.K3.FIN.Contracts.CostConfig
{
    public interface ICallCalServer
    {
        int GetCalServerInfo(Context ctx, string key, out List<string> returnInfo);
        int GetCalServerSchedule(Context ctx, string key, out List<CostRollupLogInfo> returnInfo);
        bool CheckHasServerDoing(Context ctx, string key);
    }
}
