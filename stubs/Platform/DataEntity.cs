// Stand-in for the platform's ORM data entities (Kingdee.BOS.Orm, Kingdee.BOS.Orm.DataEntity):
// the helpers only pass them through.
namespace Kingdee.BOS.Orm.DataEntity
{
    public class DynamicObject
    {
    }

    public class DynamicObjectCollection
    {
    }
}

namespace Kingdee.BOS.Orm
{
    public class OperateOption
    {
    }
}
