/*
 * Declares CostItemMatchSetForCB and CostItemMatchSetForHS, both with no members.
 */
namespace Kingdee.K3.FIN.Core.Object.CostItemMatchSet
{
    public class CostItemMatchSetForCB
    {
    }

    public class CostItemMatchSetForHS
    {
    }
}
