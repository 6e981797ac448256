/*
 * Declares SimplifySimpleComputeTask and CheckResult for matching, neither with members.
 */
namespace Kingdee.K3.FIN.Core.Match
{
    public class SimplifySimpleComputeTask
    {
    }

    public class CheckResult
    {
    }
}
