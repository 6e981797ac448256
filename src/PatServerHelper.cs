using Kingdee.BOS;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.ServiceHelper
{
	public class PatServerHelper
	{
		/// <summary>
		/// Gets the last pat unique ID.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
		/// <returns></returns>
		public static string GetLastPatGuid(Context ctx)
		{
			// Opens a fresh proxy for a single call and always closes it.
			IPatService service = ServiceFactory.GetService<IPatService>(ctx);
			try
			{
				return service.GetLastPatGuid(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
