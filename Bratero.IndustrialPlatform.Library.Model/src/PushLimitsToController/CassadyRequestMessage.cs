/*
 * Carries one request for the push-limits-to-controller model. It has three string header fields,
 * a Guid that identifies the request, and five lists, one per control kind: sensor, slave, manual,
 * override and timer. Nothing is initialized, so each list is null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Universal;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController
{
    public class CassadyRequestMessage
    {
        public string version { get; set; }

        public string msg { get; set; }

        public string appId { get; set; }

        public Guid RequestGuid { get; set; }
        public List<SensorControl> SensorControls { get; set; }
        public List<SlaveControl> SlaveControls { get; set; }
        public List<ManualControl> ManualControls { get; set; }
        public List<OverrideControl> OverrideControls { get; set; }
        public List<TimerControl> TimerControls { get; set; }
    }
}
