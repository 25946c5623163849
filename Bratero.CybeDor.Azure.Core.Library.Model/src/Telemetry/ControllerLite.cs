using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Hierarchy;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry
{
    /// <summary>
    /// Compact controller record as the alarm apps list it: the entity plus its facility, its
    /// technology and the user's view of it (favourite, active alarm count).
    /// </summary>
    public class ControllerLite : ControllerLiteEntity
    {
        public ControllerLite()
        {
        }

        /// <summary>
        /// May be null; cooked telemetry then carries no SoldTo or ShipTo.
        /// </summary>
        public Facility Facility { get; set; }

        public ControllerTechnologyEntity ConTech { get; set; }

        public string ControllerTimeZoneName { get; set; }

        public bool IsFavorite { get; set; }

        public bool IsSACController { get; set; }

        public int AlarmCount { get; set; }
    }
}
