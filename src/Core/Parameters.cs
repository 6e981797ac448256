/*
 * Declares the year-period, allocation and match parameter types, none with members.
 */
namespace Kingdee.K3.FIN.Core.Parameters
{
    public class YearPeriodParameters
    {
    }

    public class ArApAllocateExParameters
    {
    }

    public class MatchParameters
    {
    }

    public class MatchCalParameters
    {
    }
}
