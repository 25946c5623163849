/*
 * Groups the controllers of one technology type with a display name, a unit total and an alarm
 * count. The caller supplies the total and the count; neither is derived from ControllerList.
 */
using System.Collections.Generic;

using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class ControllerTechnology
    {
        public ControllerTechnology() { }

        public ControllerTechnology(ControllerTechnologyType technologyId, string technologyName, int totalUnitCount, int alarmsCount, List<ControllerLite> controllers)
        {
            this.TechnologyId = technologyId;
            this.TechnologyName = technologyName;
            this.TotalUnitCount = totalUnitCount;
            this.AlarmsCount = alarmsCount;
            this.ControllerList = controllers;
        }

        /// <summary>
        /// Holds the ControllerTechnologyType enum value itself, despite the Id suffix.
        /// </summary>
        public ControllerTechnologyType TechnologyId { get; set; }

        public string TechnologyName { get; set; }

        public int TotalUnitCount { get; set; }

        public int AlarmsCount { get; set; }

        /// <summary>
        /// Keeps the list reference that was passed in. The parameterless constructor leaves it
        /// null.
        /// </summary>
        public List<ControllerLite> ControllerList { get; set; }
    }
}
