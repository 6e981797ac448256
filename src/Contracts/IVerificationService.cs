/*
 * Declares write-off verification between debit and credit records. Each side is loaded by fid and
 * object ID, and chosen rows are then verified. Verify records can be queried as a DataTable or a
 * DynamicObjectCollection, verification can be undone by IDs, and automatic verification returns
 * an int.
 */
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IVerificationService
    {
        DynamicObjectCollection GetCreditDynamicObj(Context ctx, string fid, string paramObjID);
        DynamicObjectCollection GetDebitDynamicObj(Context ctx, string fid, string paramObjID);
        /// <summary>
        /// Each item pairs an int key with a dictionary from field name to value. Debit and credit
        /// items go in as separate sequences, and extra settings go in otherParam.
        /// </summary>
        void VerifyData(Context ctx, Dictionary<string, string> otherParam, IEnumerable<KeyValuePair<int, Dictionary<string, object>>> debitItems, IEnumerable<KeyValuePair<int, Dictionary<string, object>>> creditItems, bool flag);
        DataTable GetVerifyRecordByDataTable(Context ctx, string showType, string verifyType, string filter);
        DynamicObjectCollection GetVerifyRecordData(Context ctx, string showType, string verifyType, string filter);
        UnVerifyResultAction UnVerifyDataById(Context ctx, List<string> fids, string paramObjID);
        int AutoVerifyData(Context ctx, List<string> fids, string paramObjID, string targetFormID);
    }
}
