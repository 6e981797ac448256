/*
 * Declares network control: working out mutual exclusion between form operations or between forms,
 * committing or clearing results, and keeping general-ledger control records. Results come back as
 * NetworkCtrlResult, the type that CommitNetCtrl and BatchCommitNetCtrl accept.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.K3.FIN.Core.Object;

namespace Kingdee.K3.FIN.Contracts
{
    public interface INetControlService
    {
        /// <summary>
        /// Three overloads follow. The first takes a list of mutex operations and an interID. The
        /// second adds a NetWorkRunTimeParam and a netCtrlName. The third drops the list but keeps
        /// the runtime param.
        /// </summary>
        NetworkCtrlResult GetMutexOperationNetCtlResult(Context ctx, FormMetadata metaObject, FormOperation sourceOperation, List<FormOperation> mutexOperations, string interID);
        NetworkCtrlResult GetMutexOperationNetCtlResult(Context ctx, FormMetadata metaObject, FormOperation sourceOperation, List<FormOperation> mutexOperations, NetWorkRunTimeParam para, string interID, string netCtrlName);
        NetworkCtrlResult GetMutexOperationNetCtlResult(Context ctx, FormMetadata metaObject, FormOperation sourceOperation, NetWorkRunTimeParam para, string interId);
        /// <summary>
        /// The overload after this one adds a NetWorkRunTimeParam.
        /// </summary>
        NetworkCtrlResult GetMutexFormNetCtlResult(Context ctx, FormMetadata sourceForm, List<FormMetadata> mutexForms);
        NetworkCtrlResult GetMutexFormNetCtlResult(Context ctx, FormMetadata sourceForm, List<FormMetadata> mutexForms, NetWorkRunTimeParam para);
        /// <summary>
        /// Batch form taking two dictionaries keyed by FormMetadata, one of runtime params and one
        /// of operations, and returning a list of results.
        /// </summary>
        List<NetworkCtrlResult> GetBatchMutexOperationNetCtlResult(Context ctx, Dictionary<FormMetadata, List<NetWorkRunTimeParam>> dicMutexFormPara, Dictionary<FormMetadata, List<FormOperation>> dicNetCtrlFormOper);
        /// <summary>
        /// Takes a Form and a list of operation names, with no Context.
        /// </summary>
        List<FormOperation> GetFormOperation(Form form, List<string> operList);
        void CommitNetCtrl(Context ctx, NetworkCtrlResult neworkCtrlResult);
        /// <summary>
        /// Batch form of CommitNetCtrl for a list of results.
        /// </summary>
        void BatchCommitNetCtrl(Context ctx, List<NetworkCtrlResult> lstResult);
        NetworkCtrlResult GetNetworkCtrlResult(Context ctx, string netWorkCtrlObjId, string interId, NetworkCtrlType networkCtrlType);
        BatchNetCtrlObject InitBatchNetCtrlData(Context ctx, string strFormID, List<string> interIDList, List<string> operList, string customerName);
        /// <summary>
        /// The batch insert returns a list of GLNetControlModel. The single insert returns one
        /// model, which DeleteGLNetControlData can take back.
        /// </summary>
        List<GLNetControlModel> BatchInsertGLNetControlData(Context ctx, List<GLNetControlModel> netControlLst);
        GLNetControlModel InsertGLNetControlData(Context ctx, GLNetControlModel netControl);
        void DeleteGLNetControlData(Context ctx, GLNetControlModel netControl);
        /// <summary>
        /// Takes SQL text and a list of SqlParam, and returns a string.
        /// </summary>
        string GetZXRecordFromNetControl(Context ctx, string sql, List<SqlParam> sqlParaList);
        /// <summary>
        /// Sets an int status for a form id and inter id. DeleteNetCtlByManualClearStatus takes the
        /// same pair of ids.
        /// </summary>
        bool SetNetCtlManualClearStatus(Context ctx, string strFormId, string strInterId, int iValue);
        bool DeleteNetCtlByManualClearStatus(Context ctx, string strFormId, string strInterId);
        /// <summary>
        /// Returns a string, the same type as the id that CloseNetCtrl takes. isFMANUALCLEAR is a
        /// bool switch.
        /// </summary>
        string OpenNetCtrl(Context ctx, string strFormID, string strOperationNumber, long lId, long lOrgId, string strDescription, bool isFMANUALCLEAR);
        void CloseNetCtrl(Context ctx, string strNetCtrlId);
    }
}
