/*
 * Holds the reported results of one activated-sludge solve: efficiencies, effluent quality,
 * sizing, oxygen and blower figures. ASPModel fills these only on its removal path.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ASP
{
    public class ASPOutputParameters 
    {
        public Percentage BODRemovalEfficiency { get; set; }
        public Percentage SolidsCaptureEfficiency { get; set; }
        public MassRate AlkalinityToBeAddedAsCaCO3 { get; set; }
        public TotalSuspendedSolids EffluentTSS { get; set; }
        public ChemicalOxygenDemand EffluentCOD { get; set; }
        public BiologicalOxygenDemand5Day EffluentBOD { get; set; }
        public ReciprocalTime FbyM { get; set; }
        public Time HRT { get; set; }
        public MassRate O2Requirement { get; set; }
        public VolumeRate RecirculationFlowRate { get; set; }
        public MassRate SludgeProductRate { get; set; }
        public Time SRT { get; set; }
        /// <summary>
        /// ASPModel sets this from either the calculator or the input parameters, depending on the
        /// calculation mode.
        /// </summary>
        public Velocity ClarifierHydraulicSurfaceLoadingRate { get; set; }
        public int NumberOfClarifiers { get; set; }
        public Volume AerationBasinVolume { get; set; }
        public Length ClarifierDiameter { get; set; }
        public VolumeRate WASFlowRate { get; set; }
        public Power BlowerPower { get; set; }
        public VolumeRate RequiredAirBlowerCapacity{ get; set; }

    }
}
