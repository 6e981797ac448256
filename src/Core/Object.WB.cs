/*
 * Declares the trade result, balance result, trade query parameter and auto-confirm rule types
 * that IWBOpenService takes and returns, none with members.
 */
namespace Kingdee.K3.FIN.Core.Object.WB
{
    public class DetailTradeResult
    {
    }

    public class BalanceQueryResult
    {
    }

    public class TradeDetailParams
    {
    }

    public class WBAutoConfirmRule
    {
    }
}
