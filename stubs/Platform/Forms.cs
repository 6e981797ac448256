// Stand-in for the platform's form, metadata, list, filter and JSON types (Kingdee.BOS.Core.*,
// Kingdee.BOS.JSON, Kingdee.BOS.Computing): the helpers only pass them through. OperationResult
// and BillView are plain values of the two interfaces, for the caller's side.
namespace Kingdee.BOS.Core.DynamicForm
{
    /// <summary>
    /// Declares empty platform types so that the contracts and helpers can name them.
    /// OperationResult and BillView are the only concrete implementers of their interfaces, and no
    /// type here carries data or behavior.
    /// </summary>
    public interface IOperationResult
    {
    }

    public class OperationResult : IOperationResult
    {
    }
}

namespace Kingdee.BOS.Core.DynamicForm.PlugIn.Args
{
    public class BeforeF7SelectEventArgs
    {
    }
}

namespace Kingdee.BOS.Core.Bill
{
    public interface IBillView
    {
    }

    public class BillView : IBillView
    {
    }
}

namespace Kingdee.BOS.Core.Metadata
{
    public class BusinessInfo
    {
    }

    public class FormMetadata
    {
    }

    public class EnumItem
    {
    }
}

namespace Kingdee.BOS.Core.Metadata.FormElement
{
    public class Form
    {
    }

    public class FormOperation
    {
    }

    public class BillNoInfo
    {
    }
}

namespace Kingdee.BOS.Core.Metadata.FieldElement
{
    public class Field
    {
    }
}

namespace Kingdee.BOS.Core.List
{
    public class ListShowParameter
    {
    }
}

namespace Kingdee.BOS.Core.List.PlugIn.Args
{
    public class FilterArgs
    {
    }
}

namespace Kingdee.BOS.Core.CommonFilter
{
    public class FilterParameter
    {
    }
}

namespace Kingdee.BOS.Core.SqlBuilder
{
    public class BaseDataTempTable
    {
    }
}

namespace Kingdee.BOS.Core.Permission
{
    public class PermissionAuthResult
    {
    }
}

namespace Kingdee.BOS.Core.Permission.Objects
{
    public class OrganizationInfo
    {
    }
}

namespace Kingdee.BOS.Core.NetworkCtrl
{
    public class NetworkCtrlResult
    {
    }

    public enum NetworkCtrlType
    {
        AdvancedEdition
    }

    public class NetWorkRunTimeParam
    {
    }

    public class BatchNetCtrlObject
    {
    }
}

namespace Kingdee.BOS.JSON
{
    public class JSONObject
    {
    }
}

namespace Kingdee.BOS.Computing
{
    public class SimpleComputeTask
    {
    }
}
