/*
 * Queries a calculation server through ICallCalServer. Two methods return an int and fill a list
 * through an out parameter, and a third reports as a bool whether work is running for a key.
 * ServiceFactory is written with its full namespace because this file imports only
 * Kingdee.K3.FIN.Contracts.CostConfig, not Kingdee.K3.FIN.Contracts.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts.CostConfig;
using Kingdee.K3.FIN.Core.CostRollup;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.ServiceHelper.CostConfig
{
    public static class CalServerHelper
    {
        public static int GetCalServerInfo(Context ctx, string key, out List<string> returnInfo)
        {
            ICallCalServer service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<ICallCalServer>(ctx);
            try
            {
                // returnInfo is filled by the service call; if that call throws, the finally still
                // closes the service and the caller gets the exception instead of a list.
                return service.GetCalServerInfo(ctx, key, out returnInfo);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same pattern as GetCalServerInfo, except that the out list holds CostRollupLogInfo
        /// entries.
        /// </summary>
        public static int GetCalServerSchedule(Context ctx, string key, out List<CostRollupLogInfo> returnInfo)
        {
            ICallCalServer service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<ICallCalServer>(ctx);
            try
            {
                return service.GetCalServerSchedule(ctx, key, out returnInfo);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static bool CheckHasServerDoing(Context ctx, string key)
        {
            ICallCalServer service = Kingdee.K3.FIN.Contracts.ServiceFactory.GetService<ICallCalServer>(ctx);
            try
            {
                // Takes only the key and returns a bool, with no out data.
                return service.CheckHasServerDoing(ctx, key);
            }
            finally
            {
                Kingdee.K3.FIN.Contracts.ServiceFactory.CloseService(service);
            }
        }
    }
}
