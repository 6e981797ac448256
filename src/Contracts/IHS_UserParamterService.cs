/*
 * Declares saving and loading of a DynamicObject keyed by user id, parameter object id and a
 * string key. Save reports its outcome as a bool.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IHS_UserParamterService
    {
        bool Save(Context ctx, BusinessInfo info, DynamicObject obj, string parameterObjId, long userId, string sKey);
        DynamicObject Load(Context ctx, BusinessInfo info, long userId, string parameterObjId, string sKey);
    }
}
