/*
 * Declares InForQueryObject, a type with no members, in its own namespace.
 */
namespace Kingdee.K3.FIN.Core.IntForConfig
{
    public class InForQueryObject
    {
    }
}
