// Stand-in for the platform's session types (Kingdee.BOS): the caller's Context with its time
// zones, the subsystem enum and the SQL parameter type that the helpers pass on.
using System;

namespace Kingdee.BOS
{
    public class Context
    {
        public Context()
        {
            SystemTimeZone = new ContextTimeZone(TimeZoneInfo.Local);
            CurrentUserTimeZone = new ContextTimeZone(TimeZoneInfo.Local);
        }

        public ContextTimeZone SystemTimeZone { get; set; }

        public ContextTimeZone CurrentUserTimeZone { get; set; }
    }

    public class ContextTimeZone
    {
        private readonly TimeZoneInfo zone;

        public ContextTimeZone(TimeZoneInfo zone)
        {
            this.zone = zone;
        }

        /// <summary>
        /// Converts a time read in this zone to the target zone.
        /// </summary>
        public DateTime ConvertTime(DateTime time, ContextTimeZone target)
        {
            return TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), zone, target.zone);
        }
    }

    public enum SubSystemType
    {
        FIN
    }

    public class SqlParam
    {
    }
}
