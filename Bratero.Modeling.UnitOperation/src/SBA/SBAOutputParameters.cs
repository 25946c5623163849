/*
 * Holds the results that Solve writes for one run: regenerant mass per cycle, outlet silica, run,
 * regeneration and total cycle times, and water recovery.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SBA
{
    public class SBAOutputParameters
    {
        public Mass RegenerantLevelPerCycle { get; set; }

        public Silica OutletSilica { get; set; }

        public Time RunTime { get; set; }

        public Time RegenerationTime { get; set; }

        public Time TotalCycleTime { get; set; }

        public Percentage WaterRecovery { get; set; }
    }
}
