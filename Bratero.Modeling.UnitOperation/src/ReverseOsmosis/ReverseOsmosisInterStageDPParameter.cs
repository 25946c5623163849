/*
 * Holds the feed pressure, up to four interstage pressures, the concentrate pressure and the
 * number of stages.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class ReverseOsmosisInterStageDPParameter
    {
        public Pressure FeedPressure { get; set; }
        public Pressure InterStagePressure1 { get; set; }
        public Pressure InterStagePressure2 { get; set; }
        public Pressure InterStagePressure3 { get; set; }
        public Pressure InterStagePressure4 { get; set; }
        public Pressure ConcentratePressure { get; set; }
        public int NumberofStages { get; set; }
    }
}
