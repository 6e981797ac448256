/*
 * Declares Hs_OutAcctgTable, MaterialCost and StockDimensionInfo, none of which has members.
 */
namespace Kingdee.K3.FIN.Core.Object.Acctg
{
    public class Hs_OutAcctgTable
    {
    }

    public class MaterialCost
    {
    }

    public class StockDimensionInfo
    {
    }
}
