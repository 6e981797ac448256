/*
 * Declares IVCostParamsObject, a cost parameter type with no members.
 */
namespace Kingdee.K3.FIN.Core.Object.IV
{
    public class IVCostParamsObject
    {
    }
}
