/*
 * Declares the cost configuration types ConfigInfoTable and CostRollupFieldConfig, neither of
 * which has members.
 */
namespace Kingdee.K3.FIN.Core.CostConfig
{
    public class ConfigInfoTable
    {
    }

    public class CostRollupFieldConfig
    {
    }
}
