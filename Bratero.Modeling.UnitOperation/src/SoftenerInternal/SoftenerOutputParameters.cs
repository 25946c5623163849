using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using System.ComponentModel.DataAnnotations;
using Bratero.Modeling;

namespace Bratero.Modeling.UnitOperation.SoftenerInternal
{
    /// <summary>
    /// Results of the last Solve. They are reset by ClearOutput at the start of each solve.
    /// </summary>
    public class SoftenerOutputParameters
    {
        /// <summary>
        /// Initial output hardness due to calculation 
        /// </summary>
        public Hardness OutletHardness { get; set; }

        /// <summary>
        /// Time for softener
        /// </summary>
        public Time CycleTime { get; set; }

        /// <summary>
        /// Regenerant Usage is defined as one of the output terminals of Softener
        /// Regenerant Usage = (resinVolume*RegenerantLevel)/CycleTime
        /// </summary>
        public MassRate RegenerantUsage { get; set; }

        /// <summary>
        /// 11- Backwash Requirement
        /// BWConsumption = (resinVolume*ClMasterDosagePerResin)/((Hardness/1000000)*NaClDensity);
        /// BreakthroughVFDataAsDecimal=BWConsumption/(BWConsumption+TotalRinseVolume);
        /// Backwash Requirement = mFeedStream.VolumeRate*(1-BreakthroughVFDataAsDecimal);
        /// </summary>
        public VolumeRate BackwashRequirement { get; set; }
    }
}
