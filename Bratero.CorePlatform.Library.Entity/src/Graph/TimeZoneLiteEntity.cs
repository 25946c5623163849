/*
 * Minimal time zone record of an int id and an MsWindows string. The parameterless constructor
 * leaves TimeZoneId 0 and MsWindows null.
 */
namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class TimeZoneLiteEntity
    {
        public int TimeZoneId { get; set; }
        public string MsWindows { get; set; }

        public TimeZoneLiteEntity() { }

        /// <summary>
        /// Time Zone Lite Entity
        /// </summary>
        #region Constructor-1
        public TimeZoneLiteEntity(int timeZoneId, string msWindows)
        {
            TimeZoneId = timeZoneId;
            MsWindows = msWindows;
        }
        #endregion
    }
}
