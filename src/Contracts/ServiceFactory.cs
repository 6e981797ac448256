using System;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    /// <summary>
    /// Opens a connection to the application server for a service contract, and closes it again.
    /// </summary>
    public static class ServiceFactory
    {
        public static T GetService<T>(Context ctx)
        {
            return AppServer.Connect<T>(ctx);
        }

        public static void CloseService(object service)
        {
            (service as IDisposable)?.Dispose();
        }
    }
}
