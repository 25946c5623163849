using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ASP
{
    /// <summary>
    /// ASP Input Parameters
    /// </summary>
    public class ASPInputParameters
    {
        /// <summary>
        /// Running mode of the Model (Pre-Design, Design & Operating)
        /// </summary>
        public ASPCalculationModes CalculationMode { get; set; }

        /// <summary>
        /// Effluent Soluble Biological Oxygen Demand for the unit operation {in the units of [massRate/ volumeRate]}
        /// </summary>
        public SuspendedBiologicalOxygenDemand5Day EffluentSBOD { get; set; }

        /// <summary>
        /// Effluent Suspended Solids for the unit operation {in the units of [massRate/ volumeRate]}
        /// </summary>
        public TotalSuspendedSolids EffluentTSS { get; set; }

        /// <summary>
        /// Minimum Effluent Alkalinity for the unit operation {in the units of [massRate/ volumeRate]}
        /// </summary>
        public MAlkalinity MinimumEffluentAlkalinity { get; set; }

        /// <summary>
        /// Effluent Ammonia for the unit operation {in the units of [massRate/ volumeRate]}
        /// </summary>
        public Ammonia EffluentAmmonia { get; set; }

        /// <summary>
        /// Hydraulic Surface Loading of Clarifier.
        /// </summary>
        public Velocity ClarifierHydraulicSurfaceLoading { get; set; }

        /// <summary>
        /// Number of Clarifiers in parallel
        /// </summary>
        public int NumberOfClarifiers { get; set; }

        /// <summary>
        /// Average Diameter of Each Clarifier
        /// </summary>
        public Length ClarifierDiameter { get; set; }

        /// <summary>
        /// Waste Activated Sludge {at BioMass Return}
        /// </summary>
        public VolumeRate WASFlow { get; set; }

        /// <summary>
        /// Return Activated Sludge Concentration
        /// </summary>      
        public Dosage RASConcentration { get; set; }

        /// <summary>
        /// Aeration Basin Volume
        /// </summary>
        public Volume AerationBasinVolume { get; set; }

        /// <summary>
        /// Sludge Density at 90% Water Content
        /// </summary>
        public Density SludgeDensityAt90PercentWater { get; set; }

        /// <summary>
        /// Site Elevation
        /// </summary>
        public Length SiteElevation { get; set; }

        /// <summary>
        /// Dissolved Oxygen at WWTP
        /// </summary>
        public DissolvedOxygen DissolvedOxygen { get; set; }

        /// <summary>
        /// Safetly Factor for SRT calculation
        /// </summary>
        public double SafetyFactorForSRT { get; set; }

        /// <summary>
        /// COD Removal Rate
        /// </summary>
        public Percentage CODRemovalRate { get; set; }

        /// <summary>
        /// Volatile Suspended Solids
        /// </summary>
        public TotalSuspendedSolids VSS { get; set; }

        /// <summary>
        /// Mixed Liquor Suspended Solids
        /// </summary>
        public TotalSuspendedSolids MLSS { get; set; }

        /// <summary>
        /// Ratio of Volatile Suspended Solids to Total Suspended Solids
        /// </summary>
        public Percentage VSSByTSS { get; set; }

        /// <summary>
        /// Influent bCOD by BOD
        /// </summary>
        public Percentage InfluentbCODByBOD { get; set; }

        /// <summary>
        /// Soluble COD by COD
        /// </summary>
        public Percentage SCODByCOD { get; set; }

        /// <summary>
        /// Filtered BOD by BOD
        /// </summary>
        public Percentage SBODByBOD { get; set; }

        /// <summary>
        /// Influent bCOD by COD
        /// </summary>
        public Percentage InfluentBCODByCOD { get; set; }

        /// <summary>
        /// Influent VSS by TSS
        /// </summary>
        public Percentage InfluentVSSByTSSRatio { get; set; }

        /// <summary>
        /// NOx by TKN
        /// </summary>
        public Percentage NOxByTKNRatio { get; set; }

        /// <summary>
        /// Stream Temperature (AIR) Out Of Blower
        /// </summary>
        public Temperature TemperatureOutOfBlower { get; set; }

        /// <summary>
        /// Number of Duty Blowers
        /// </summary>
        public int NumberOfDutyBlowers { get; set; }

        /// <summary>
        /// Selected Pipe Velocity
        /// </summary>
        public Velocity SelectedPipeVelocity { get; set; }

        /// <summary>
        /// Maximum Inlet Blower Temperature
        /// </summary>
        public Temperature MaximumInletBlowerTemperature { get; set; }

        /// <summary>
        /// Head Loss Due To Piping
        /// </summary>
        public Pressure HeadLossDueToPiping { get; set; }

        /// <summary>
        /// Maximum Head Loss Due To Diffuser (psi)
        /// </summary>
        public Pressure MaximumHeadLossDueToDiffuser { get; set; }

        /// <summary>
        /// Polytropic Exponent
        /// </summary>
        public double n { get; set; }

        /// <summary>
        /// Blower Efficiency Assumption (added in percent)
        /// </summary>
        public Percentage Efficiency { get; set; }

        /// <summary>
        /// Ratio of KLa in fouled to that in clean water:  .4 -.6 for membrane
        /// </summary>
        public double Alphaα { get; set; }

        /// <summary>
        /// Ratio of Oxygen Solubility in mixed liquor compared with clear water (0.95-0.98)
        /// </summary>
        public double Betaβ { get; set; }

        /// <summary>
        /// Diffuser Fouling Factor
        /// </summary>
        public double DiffuserFoulingFactor { get; set; }

        /// <summary>
        /// Water Depth In Aeration Tank (ft)
        /// </summary>
        public Length WaterDepthInAeration { get; set; }

        /// <summary>
        /// Height From Aerator to Bottom of Tank for DO driving force
        /// </summary>
        public Length HeightFromAeratorToBottom { get; set; }

        /// <summary>
        /// DO Concentration Saturated at 20 Deg C
        /// </summary>
        public Dosage DissolvedOxygenSaturationConcentrationAt20C { get; set; }

        /// <summary>
        /// DO Concentration Saturated at 12 Deg C
        /// </summary>
        public Dosage DissolvedOxygenSaturationConcentrationAt12C { get; set; }

        /// <summary>
        /// Aerator Efficiency
        /// </summary>
        public Percentage AeratorEfficiency { get; set; }

        /// <summary>
        /// Atmospheric Pressure Factor
        /// </summary>
        public double PatmH { get; set; }

        // Recommended value range is 4.1 to 8 estimated at 15 °C.
        /// <summary>
        /// Estimated Heterotrophic Maximum Specific Growth Rate at 20 °C {d^-1}
        /// </summary>
        public ReciprocalTime µm { get; set; }

        /// <summary>
        /// Half Velocity Constant for Heterotrophic Growth {specified in concentration units} {in some units e.g.- (g/m3) }
        /// </summary>
        public Density HalfVelocityConstant { get; set; }

        /// <summary>
        /// Heterotrophic Active Yield Coefficient, {g VSS/ g oxygen demand}
        /// </summary>
        public double Y_VSSbyBOD { get; set; }

        /// <summary>
        /// Heterotrophic Active Biomass Decay Rate at 20 °C {d^-1}
        /// </summary>
        public ReciprocalTime Kd20 { get; set; }

        /// <summary>
        /// Active Mass Fraction at an Infinite SRT for Heterotrophic (0.1-0.25)
        /// </summary>
        public double FD20 { get; set; }

        /// <summary>
        /// Temperature Modifier for Heterotrophic Maximum Specific Growth Rate
        /// </summary>
        public double θForµm { get; set; }

        /// <summary>
        /// Temperature Modifier for heterotrophic Biomass Decay
        /// </summary>
        public double θForKd { get; set; }

        /// <summary>
        /// Temperature Modifier for Half Velocity Constant for Heterotrophic Biomass Decay
        /// </summary>
        public double θForKs { get; set; }

        /// <summary>
        /// Nitrifier half-velocity constant for NH4-N @ 20°C {Kn TKN, mgN/l}
        /// </summary>
        public Density Kn20AsNH4_N { get; set; }

        /// <summary>
        /// Nitrifier Cell Yield in {mg VSS/mg TKN}
        /// </summary>
        public double Yn_VSSByNH4_N { get; set; }

        /// <summary>
        /// Endogenous Decay Rate @ 20 °C {d^-1}
        /// </summary>
        public ReciprocalTime Kdn20 { get; set; }

        /// <summary>
        /// Autotroph Endogenous Residue {g VSS/ m3}
        /// (Autorophic Endogenous Decay)
        /// </summary>
        public Density K0 { get; set; }

        /// <summary>
        /// Temperature Modifier for Autotrophic Endogenous Decay
        /// </summary>
        public double θForKdn { get; set; }

        /// <summary>
        /// Temperature Modifier for Half-Velocity Constant
        /// </summary>
        public double θForKn { get; set; }

        /// <summary>
        /// Corrected Maximum Specific Nitrification Rate for the Design Temperature {Corrected µmn} Estimated at 25 °C
        /// </summary>
        public ReciprocalTime µmn { get; set; }

        /// <summary>
        /// Temperature Modifier for Maximum Specific Nitrification rate
        /// </summary>
        public double θForµmn { get; set; }
    }
}
