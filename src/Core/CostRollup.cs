/*
 * Declares CostRollupLogInfo in the cost rollup namespace; it has no members.
 */
namespace Kingdee.K3.FIN.Core.CostRollup
{
    public class CostRollupLogInfo
    {
    }
}
