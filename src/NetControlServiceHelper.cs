/*
 * Wraps the network-control service in static calls that need only a Context. Each method obtains
 * an INetControlService from ServiceFactory, forwards its arguments, rethrows any exception and
 * closes the service in finally. The lookup methods return NetworkCtrlResult objects for a source
 * operation or form against its mutex operations or forms, and CommitNetCtrl and
 * BatchCommitNetCtrl take those same result types back. Other members open and close single
 * control records, set or purge manually cleared records, and insert or delete GL control rows.
 * The class holds no state; each call acquires and releases its own service.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.K3.FIN.Core.Object;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.ServiceHelper
{
	/// <summary>
	/// 网络控制服务辅助类
	/// </summary>
	public class NetControlServiceHelper
	{
		/// <summary>
		/// 获取 当前操作与 冲突操作 的互斥控制对象
		/// </summary>
		public static NetworkCtrlResult GetMutexOperationNetCtlResult(Context ctx, FormMetadata metaObject, FormOperation sourceOperation, List<FormOperation> mutexOperations, string interID = " ")
		{
			NetworkCtrlResult networkCtrlResult = new NetworkCtrlResult();
			// The service is acquired outside the try, so the finally block closes only a service
			// that was obtained; if GetService throws, nothing is closed.
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// The arguments are forwarded unchanged, including the single-space default for
				// interID when the caller omits it.
				networkCtrlResult = service.GetMutexOperationNetCtlResult(ctx, metaObject, sourceOperation, mutexOperations, interID);
				return networkCtrlResult;
			}
			catch (Exception ex)
			{
				// The caught exception is thrown again so the caller still sees the failure, and
				// finally closes the service as it propagates.
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 获取 当前操作与 冲突操作 的互斥控制对象(需要扩展运行时参数)
		/// </summary>
		public static NetworkCtrlResult GetMutexOperationNetCtlResult(Context ctx, FormMetadata metaObject, FormOperation sourceOperation, List<FormOperation> mutexOperations, NetWorkRunTimeParam para, string interID = " ", string netCtrlName = "")
		{
			NetworkCtrlResult networkCtrlResult = new NetworkCtrlResult();
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// This is the same lookup as the overload above, but it adds runtime parameters in
				// para and an optional control name, whose default is passed through as given.
				networkCtrlResult = service.GetMutexOperationNetCtlResult(ctx, metaObject, sourceOperation, mutexOperations, para, interID, netCtrlName);
				return networkCtrlResult;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 获取 当前操作与 冲突操作 的互斥控制对象
		/// </summary>
		public static NetworkCtrlResult GetMutexOperationNetCtlResult(Context ctx, FormMetadata metaObject, FormOperation sourceOperation, NetWorkRunTimeParam para, string interId = " ")
		{
			NetworkCtrlResult networkCtrlResult = new NetworkCtrlResult();
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// No mutex operation list is passed here, only sourceOperation, para and interId,
				// which defaults to a single space.
				networkCtrlResult = service.GetMutexOperationNetCtlResult(ctx, metaObject, sourceOperation, para, interId);
				return networkCtrlResult;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取 当前操作与 冲突操作 的互斥控制对象
		/// </summary>
		public static NetworkCtrlResult GetMutexFormNetCtlResult(Context ctx, FormMetadata sourceForm, List<FormMetadata> mutexForms)
		{
			NetworkCtrlResult networkCtrlResult = new NetworkCtrlResult();
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// This form-level variant passes whole form metadata, sourceForm and mutexForms,
				// instead of operations.
				networkCtrlResult = service.GetMutexFormNetCtlResult(ctx, sourceForm, mutexForms);
				return networkCtrlResult;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取 当前操作与 冲突操作 的互斥控制对象
		/// </summary>
		public static NetworkCtrlResult GetMutexFormNetCtlResult(Context ctx, FormMetadata sourceForm, List<FormMetadata> mutexForms, NetWorkRunTimeParam para)
		{
			NetworkCtrlResult networkCtrlResult = new NetworkCtrlResult();
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// It adds runtime parameters to the form-level lookup and is otherwise the same as
				// the overload above.
				networkCtrlResult = service.GetMutexFormNetCtlResult(ctx, sourceForm, mutexForms, para);
				return networkCtrlResult;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}


		/// <summary>
		/// 批量获取 当前操作与 冲突操作 的互斥控制对象集合
		/// </summary>
		public static List<NetworkCtrlResult> GetBatchMutexOperationNetCtlResult(Context ctx, Dictionary<FormMetadata, List<NetWorkRunTimeParam>> dicMutexFormPara, Dictionary<FormMetadata, List<FormOperation>> dicNetCtrlFormOper)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// Both dictionaries are keyed by FormMetadata: one maps each form to its runtime
				// parameters and the other to its operations. The returned list is the type that
				// BatchCommitNetCtrl accepts.
				return service.GetBatchMutexOperationNetCtlResult(ctx, dicMutexFormPara, dicNetCtrlFormOper);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取表单操作信息
		/// </summary>
		public static List<FormOperation> GetFormOperation(Context ctx, Form form, List<string> operList)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// Unlike the other members, the Context here only obtains the service and is not
				// passed to GetFormOperation itself.
				return service.GetFormOperation(form, operList);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 网控提交
		/// </summary>
		public static void CommitNetCtrl(Context ctx, NetworkCtrlResult neworkCtrlResult)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// It takes a NetworkCtrlResult, the type returned by the GetMutex lookups and
				// GetNetworkCtrlResult above.
				service.CommitNetCtrl(ctx, neworkCtrlResult);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 批量网控提交
		/// </summary>
		public static void BatchCommitNetCtrl(Context ctx, List<NetworkCtrlResult> lstResult)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// This is the list form of CommitNetCtrl and matches the list returned by
				// GetBatchMutexOperationNetCtlResult.
				service.BatchCommitNetCtrl(ctx, lstResult);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取 网控冲突结果   
		/// </summary>
		public static NetworkCtrlResult GetNetworkCtrlResult(Context ctx, string netWorkCtrlObjId, string interId = " ", NetworkCtrlType networkCtrlType = NetworkCtrlType.AdvancedEdition)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// When omitted, interId is a single space and the control type is
				// NetworkCtrlType.AdvancedEdition; both are forwarded as given.
				return service.GetNetworkCtrlResult(ctx, netWorkCtrlObjId, interId, networkCtrlType);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 初始化网控数据
		/// </summary>
		public BatchNetCtrlObject InitBatchNetCtrlData(Context ctx, string strFormID, List<string> interIDList, string strBillNO, List<string> operList, string customerName = "")
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				return service.InitBatchNetCtrlData(ctx, strFormID, interIDList, operList, customerName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 新增GL用网控数据
		/// </summary>
		public static List<GLNetControlModel> BatchInsertGLNetControlData(Context ctx, List<GLNetControlModel> netControlLst)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// The result is whatever list the service returns after inserting netControlLst.
				return service.BatchInsertGLNetControlData(ctx, netControlLst);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 新增GL用网控数据
		/// </summary>
		public static GLNetControlModel InsertGLNetControlData(Context ctx, GLNetControlModel netControl)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// This is the single-model counterpart of BatchInsertGLNetControlData; the
				// returned model comes from the service.
				return service.InsertGLNetControlData(ctx, netControl);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 删除GL用网控数据
		/// </summary>
		public static void DeleteGLNetControlData(Context ctx, GLNetControlModel netControl)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				 // It takes a GLNetControlModel, the type the insert methods return.
				 service.DeleteGLNetControlData(ctx, netControl);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 从网控取归档日志编号
		/// </summary>
		public static string GetZXRecordBillNOFromNetControl(Context ctx, string sql, List<BOS.SqlParam> sqlParaList = null)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// It forwards to the service's GetZXRecordFromNetControl with the raw sql text and
				// its parameters; sqlParaList defaults to null and is passed on as null when
				// omitted.
				return service.GetZXRecordFromNetControl(ctx,sql, sqlParaList);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 是否启用手工清除网控操作
		/// </summary>
		public static bool SetNetCtlManualClearStatus(Context ctx, string strFormId, string strInterId, int iValue)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// iValue is forwarded as given, and the boolean result from the service is
				// returned directly.
				return service.SetNetCtlManualClearStatus(ctx, strFormId, strInterId, iValue);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 删除手工清除的网控数据（为了解决开启事务后UPDATE时阻塞的问题）
		/// </summary>
		public static bool DeleteNetCtlByManualClearStatus(Context ctx, string strFormId, string strInterId)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// It takes the same strFormId and strInterId pair as SetNetCtlManualClearStatus.
				return service.DeleteNetCtlByManualClearStatus(ctx, strFormId, strInterId);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 开启网控，返回网控记录标识
		/// </summary>
		public static string OpenNetCtrl(Context ctx, string strFormID, string strOperationNumber, long lId, long lOrgId, string strDescription = "", bool isFMANUALCLEAR = false)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// The returned string is the record identifier, and CloseNetCtrl takes such an
				// identifier as strNetCtrlId to remove the record. isFMANUALCLEAR defaults to
				// false.
				return service.OpenNetCtrl(ctx, strFormID, strOperationNumber, lId, lOrgId, strDescription, isFMANUALCLEAR);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 取消处理标记，删除网控记录
		/// </summary>
		public static void CloseNetCtrl(Context ctx, string strNetCtrlId)
		{
			INetControlService service = ServiceFactory.GetService<INetControlService>(ctx);
			try
			{
				// Each call closes one record by its identifier; opening and closing run on
				// separate service instances, so no connection is held between them.
				service.CloseNetCtrl(ctx, strNetCtrlId);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
