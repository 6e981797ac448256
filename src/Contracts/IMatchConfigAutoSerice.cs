/*
 * Declares running auto match configuration on a bill view, which returns an IOperationResult, and
 * deleting a field config by two int ids.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IMatchConfigAutoSerice
    {
        IOperationResult AutoMatchConfigExecute(Context ctx, IBillView billView, DynamicObject matchConfig);
        bool DeleteFieldConfig(Context ctx, int fieldId, int fid);
    }
}
