// Stand-in for the manufacturing module's task progress item (Kingdee.K3.Core.MFG.Common): the
// helpers only pass it through.
namespace Kingdee.K3.Core.MFG.Common
{
    public class TaskProgressItem
    {
    }
}
