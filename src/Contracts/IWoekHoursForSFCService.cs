/*
 * Declares one update of work hours from SFC data held in the named temporary table.
 */
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IWoekHoursForSFCService
    {
        void UpdateWorkHourFromSFC(Context ctx, string tempTable);
    }
}
