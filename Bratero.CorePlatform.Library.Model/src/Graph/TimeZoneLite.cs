/*
 * Subclass of TimeZoneLiteEntity that adds no members of its own and only forwards constructors.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class TimeZoneLite : Bratero.CorePlatform.Library.Entity.Graph.TimeZoneLiteEntity
    {
        public TimeZoneLite() : base()
        {

        }

       
        /// <summary>
        /// Hands both arguments unchanged to the matching base constructor.
        /// </summary>
        public TimeZoneLite(int timeZoneId, string msWindows) : base(timeZoneId, msWindows)
        {
          
        }
    }
}
