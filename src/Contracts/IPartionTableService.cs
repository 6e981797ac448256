/*
 * Declares one query that reports, as a bool, whether split tables are enabled for the given
 * Context.
 */
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IPartionTableService
    {
        bool EnabledSplitTable(Context ctx);
    }
}
