/*
 * Groups a feed pressure, four inter-stage pressures and a concentrate pressure, all as Pressure
 * values, with the number of stages they cover.
 */
using Velrirel.Numerics.SI;

namespace ROTrainNormalizationCalculations
{
    public class ROInterStageDPParameter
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
