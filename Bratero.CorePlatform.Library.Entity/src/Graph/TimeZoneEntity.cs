/*
 * Extends the lite time zone record, which holds an id and an msWindows string, with Unix, Trasar3
 * and Cdm names plus audit fields. The constructor passes timeZoneId and msWindows to the base
 * constructor and sets the rest here.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class TimeZoneEntity : TimeZoneLiteEntity
    {
        public string Unix { get; set; }
        public string Trasar3 { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// CdmTimeZone
        /// </summary>
        public string CdmTimeZone { get; set; }

        public TimeZoneEntity() { }

        /// <summary>
        /// Time Zone Entity
        /// </summary>
        #region Constructor-1
        public TimeZoneEntity(int timeZoneId, string msWindows, string unix, string trasar3, long modifiedBy, DateTime modifiedOn,string cdmTimeZone)
            : base(timeZoneId, msWindows)
        {
            Unix = unix;
            Trasar3 = trasar3;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            // cdmTimeZone is the last parameter, after modifiedOn, even though it is declared
            // after the audit properties.
            CdmTimeZone = cdmTimeZone;
        }
        #endregion
    }
}
