// Stand-in for the platform's client helpers (Kingdee.BOS.Resource, Kingdee.BOS.ServiceHelper,
// Kingdee.BOS.ServiceHelper.Excel): texts without resource packs, system parameters kept in
// memory, and the empty base of the import helper.
using System;
using System.Collections.Generic;

namespace Kingdee.BOS.Resource
{
    public static class ResManager
    {
        /// <summary>
        /// The text itself (no resource packs here), formatted with args when there are any.
        /// </summary>
        public static string LoadKDString(string text, string id, SubSystemType subSystem, params object[] args)
        {
            return args != null && args.Length > 0 ? string.Format(text, args) : text;
        }
    }
}

namespace Kingdee.BOS.ServiceHelper
{
    public static class SystemParameterServiceHelper
    {
        private static readonly Dictionary<Tuple<long, long, string, string, long>, object> values = new Dictionary<Tuple<long, long, string, string, long>, object>();

        /// <summary>
        /// The value stored for these keys, null when none is stored.
        /// </summary>
        public static object GetParamter(Context ctx, long orgId, long acctBookId, string formId, string key, long userId)
        {
            lock (values)
            {
                values.TryGetValue(Tuple.Create(orgId, acctBookId, formId, key, userId), out object value);
                return value;
            }
        }

        public static void SetParamter(Context ctx, long orgId, long acctBookId, string formId, string key, long userId, object value)
        {
            lock (values)
            {
                values[Tuple.Create(orgId, acctBookId, formId, key, userId)] = value;
            }
        }
    }
}

namespace Kingdee.BOS.ServiceHelper.Excel
{
    public class ExcelOperation
    {
    }
}
