/*
 * Probe settings: id, type, measurement and distance ranges, blocking distance, distance unit and
 * part number. The ranges are nullable so unset limits differ from zero, while UseCustomMinMax is
 * a plain integer.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class Probe
    {
        public Int32 ProbeId { get; set; }
        public String Type { get; set; }
        public Double? MeaMin { get; set; }
        public Double? MeaMax { get; set; }
        public Double? DistMin { get; set; }
        public Double? DistMax { get; set; }
        public Double? BlockingDist { get; set; }
        public String ProbeDistUoM { get; set; }
        public String PartNumber { get; set; }
        public Int32 UseCustomMinMax { get; set; }
    }
}
