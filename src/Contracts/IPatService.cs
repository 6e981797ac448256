/*
 * Declares a single call, GetLastPatGuid, that returns a string for the given Context.
 */
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IPatService
    {
        string GetLastPatGuid(Context ctx);
    }
}
