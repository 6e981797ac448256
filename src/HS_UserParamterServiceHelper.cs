using System;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// HS_UESRPARAMTER服务辅助类
	/// </summary>
	public class HS_UserParamterServiceHelper
	{
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="info">对象包</param>
		/// <param name="obj">动态实体</param>
		/// <param name="parameterObjId">表单项标识</param>
		/// <param name="userId">个人数据标识</param>
		/// <param name="sKey">特殊标示</param>
		/// <returns></returns>
		public static Boolean Save(Context ctx, BusinessInfo info, DynamicObject obj, String parameterObjId, Int64 userId, String sKey = "")
		{
			// sKey defaults to empty, so callers without a special key all share one saved record
			// per user and form item.
			IHS_UserParamterService service = ServiceFactory.GetService<IHS_UserParamterService>(ctx);
			try
			{
				return service.Save(ctx, info, obj, parameterObjId, userId, sKey);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 加载
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="info">对象包</param>
		/// <param name="userId">个人数据标识</param>
		/// <param name="parameterObjId">表单项标识</param>
		/// <param name="sKey">特殊标示</param>
		/// <returns></returns>
		public static DynamicObject Load(Context ctx, BusinessInfo info, Int64 userId, String parameterObjId, string sKey = "")
		{
			// Load must use the same parameterObjId, userId and sKey that were used in Save to
			// read back the same data.
			IHS_UserParamterService service = ServiceFactory.GetService<IHS_UserParamterService>(ctx);
			try
			{
				return service.Load(ctx, info, userId, parameterObjId, sKey);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
