/*
 * Declares InnerAccountParameter, a type with no members.
 */
namespace Kingdee.K3.FIN.Core.Object.SC
{
    public class InnerAccountParameter
    {
    }
}
