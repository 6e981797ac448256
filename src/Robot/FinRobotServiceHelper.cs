using System;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Contracts.Robot;

namespace Kingdee.K3.FIN.ServiceHelper.Robot
{
	/// <summary>
	/// 服务类帮助类
	/// </summary>
	public class FinRobotServiceHelper
	{
		/// <summary>
		/// 获取机器人参数
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="userId"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public static T GetRobotPara<T>(Context ctx, long userId, String code) where T : class
		{
			// T must be a reference type, and the robot parameter is stored per user and code.
			IFinRobotService service = ServiceFactory.GetService<IFinRobotService>(ctx);
			try
			{
				return service.GetRobotPara<T>(ctx, userId, code);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 保存机器人参数
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="userId"></param>
		/// <param name="code"></param>
		/// <param name="robotPara"></param>
		public static void InsertRobotPara<T>(Context ctx, long userId, string code, T robotPara)
		{
			IFinRobotService service = ServiceFactory.GetService<IFinRobotService>(ctx);
			try
			{
				// InsertRobotPara has no class constraint on T, unlike GetRobotPara, so reading
				// back a value type is not possible.
				service.InsertRobotPara(ctx, userId, code, robotPara);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
