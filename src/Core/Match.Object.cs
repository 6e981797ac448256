/*
 * Declares the match field and type configuration, task, bill selection, bill data, timing and
 * quick parameter types, none with members. MatchObjecTask is generic in T, with no constraints.
 */
namespace Kingdee.K3.FIN.Core.Match.Object
{
    public class MatchFieldConfig
    {
    }

    public class MatchTypeConfig
    {
    }

    public class MatchObjecTask<T>
    {
    }

    public class MatchBillSelect
    {
    }

    public class MatchBillData
    {
    }

    public class SpecialMatchDateForUser
    {
    }

    public class TimingMatch
    {
    }

    public class QuickParam
    {
    }
}
