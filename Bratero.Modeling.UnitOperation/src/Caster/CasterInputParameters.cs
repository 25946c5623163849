using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Caster
{
    /// <summary>
    /// Holds caster input values, each set as a property. Nothing is validated when it is set.
    /// </summary>
    public class CasterInputParameters
    {
        /// <summary>
        /// Gets or sets the mold cooling water Outlet  temperature.
        /// </summary>
        public Temperature MoldCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// Gets or sets the mold cooling leakage into a spray circuit.
        /// </summary>
        public VolumeRate MoldCoolingLeakageIntoSprayCircuit { get; set; }
        /// <summary>
        /// Gets or sets the machine cooling water Outlet Temperature .
        /// </summary>
        public Temperature MachineCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// Gets or sets the mold cooling leakage into a spray circuit.
        /// </summary>
        public VolumeRate MachineCoolingLeakageIntoSprayCircuit { get; set; }
        /// <summary>
        /// Gets or sets the spray cooling water Outlet Temperature.
        /// </summary>
        public Temperature SparyCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// Gets or sets the steel production.
        /// </summary>
        public MassRate SteelProduction { get; set; }
        /// <summary>
        /// Gets or sets the evaporation from slab per ton of steel.
        /// </summary>
        public SpecificVolume EvaporationFromSlabPerTonOfSteel { get; set; }
        /// <summary>
        /// Gets or sets the mold powder usage.
        /// </summary>
        public SpecificMass MoldPowderUsage { get; set; }
        /// <summary>
        /// Gets or sets the effective fluoride content of mold powder.
        /// </summary>
        public Percentage EffectiveFluorideContentOfMoldPowder { get; set; }
        /// <summary>
        /// Gets or sets the TSS addition rate as percenage of steel production.
        /// </summary>
        public Percentage TSSAdditionRateAsPercenageOfSteelProduction { get; set; }
        /// <summary>
        /// Gets or sets the loss of Ca due to deposition.
        /// </summary>
        /// <value>
        /// The loss of Ca due to deposition.
        /// </value>
        public Percentage CalciumLossDueToDeposition {  get; set; }
        /// <summary>
        /// Gets or sets the loss of carbonate due to deposiotn.
        /// </summary>
        /// <value>
        /// The loss of carbonate due to deposiotn.
        /// </value>
        public Percentage CarbonateLossDueToDeposiotn { get; set; }
        /// <summary>
        /// Gets or sets the mold  cooling in stream identifier.
        /// </summary>
        /// <value>
        /// The mold cooling in stream identifier.
        /// </value>
        public string MoldCoolingInStreamId { get; set; }
        /// <summary>
        /// Gets or sets the  machine cooling in stream id.
        /// </summary>
        /// <value>
        /// The machine cooling in stream id.
        /// </value>
        public string MachineCoolingInStreamId { get; set; }
        /// <summary>
        /// Gets or sets the spray cooling in stream id.
        /// </summary>
        /// <value>
        /// The spray cooling in stream id.
        /// </value>
        public string SprayCoolingInStreamId { get; set; }
    }

}
