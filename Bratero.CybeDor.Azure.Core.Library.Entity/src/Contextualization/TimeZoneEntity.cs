/*
 * Describes one time zone row with a byte id, a GMT offset held as a double, and three names
 * limited to 500, 255 and 255 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class TimeZoneEntity
    {
        /// <summary>
        /// The id is a byte, so only values from 0 to 255 fit, and a wider integer needs an
        /// explicit cast.
        /// </summary>
        public byte TimeZoneId { get; set; }
        public double GMTOffset { get; set; }
        [StringLength(500)]
        public string TimeZoneName { get; set; }
        [StringLength(255)]
        public string MSTimeZoneName { get; set; }
        [StringLength(255)]
        public string MSDisplayName { get; set; }

        public TimeZoneEntity()
        {
            
        }

        public TimeZoneEntity(byte timeZoneId, double gmtOffset, string timeZoneName, string msTimeZoneName, string msDisplayName)
        {
            this.TimeZoneId = timeZoneId;
            this.GMTOffset = gmtOffset;
            this.TimeZoneName = timeZoneName;
            this.MSTimeZoneName = msTimeZoneName;
            this.MSDisplayName = msDisplayName;
        }
    }
}
