/*
 * Forwards a temporary table name to IWoekHoursForSFCService.UpdateWorkHourFromSFC and returns
 * nothing. The service is closed in a finally block whether or not the update throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.ServiceHelper;

using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
    public class WorkHoursForSFCServiceHelper
    {
        public static void UpdateWorkHourFromSFC(Context ctx, string tempTable)
        {
            IWoekHoursForSFCService service = ServiceFactory.GetService<IWoekHoursForSFCService>(ctx);
            try
            {
                service.UpdateWorkHourFromSFC(ctx, tempTable);

            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
