using System;
using Bratero.CorePlatform.Library;
using Entity = Bratero.CorePlatform.Library.Entity;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Defines TimeZoneCdm.
    /// </summary>
    public class TimeZoneCdm : Entity.Graph.TimeZoneEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeZoneCdm"/> class.
        /// </summary>
        public TimeZoneCdm() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeZoneCdm"/> class.
        /// </summary>
        /// <param name="timeZoneId"></param>
        /// <param name="msWindows"></param>
        /// <param name="unix"></param>
        /// <param name="trasar3"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="cdmTimeZone"></param>
        public TimeZoneCdm(int timeZoneId, string msWindows, string unix, string trasar3, long modifiedBy, DateTime modifiedOn, string cdmTimeZone) : base(timeZoneId, msWindows, unix, trasar3, modifiedBy, modifiedOn, cdmTimeZone)
        {
        }
    }
}
