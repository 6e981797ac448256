/*
 * Declares recording of close operation info. Each kind has a single form and a batch form that
 * takes a list of the same object.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.Core.Object;

namespace Kingdee.K3.FIN.Contracts
{
    public interface ICloseAcctOperInfoService
    {
        void RecordCloseAcctOperInfo(Context ctx, CloseAcctOperObject closeAcctOperObject);
        void BatchRecordCloseAcctOperInfo(Context ctx, List<CloseAcctOperObject> lstCloseAcctOperObject);
        void RecordCloseOperInfo(Context ctx, CloseOperObject closeOperObject);
        void BatchRecordCloseOperInfo(Context ctx, List<CloseOperObject> lstCloseOperObject);
    }
}
