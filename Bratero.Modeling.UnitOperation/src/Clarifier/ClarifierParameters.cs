namespace Bratero.Modeling.UnitOperation.Clarifier
{
    /// <summary>
    /// Represents the base class for defining clarifier parameters that require very little input param. 
    /// Determines the estimates for calculations.
    /// </summary>
    public  class ClarifierParameters 
    {
        /// <summary>
        /// The scenario Id.
        /// </summary>
        public string ScenarioID { get; private set; }
        /// <summary>
        /// The total suspended solids in the overflow stream.
        /// </summary>
        public Species.TotalSuspendedSolids TSSInOverFlow { get; private set; }
        /// <summary>
        /// The fraction of solids removed by particle size.
        /// </summary>
        public double SolidsRecovery { get; private set; }
        /// <summary>
        /// The volumetric rate of water lost to the underflow.
        /// </summary>
        public Velrirel.Numerics.SI.VolumeRate WaterLostToUnderflow { get; private set; }
        /// <summary>
        /// The fraction of water recovered to the overflow; 1 - lost to the underflow.
        /// </summary>
        public double WaterRecovery { get; private set; }
        /// <summary>
        /// Constructor for the clarifier parameters.
        /// </summary>
        /// <param name="scenarioID">The scenario Id.</param>
        /// <param name="tSSInOverFlow">The total suspended solids in the overflow stream.</param>
        /// <param name="solidsRecovery">The fraction of solids removed by particle size.</param>
        /// <param name="waterLostToUnderflow">The volumetric rate of water lost to the underflow.</param>
        /// <param name="waterRecovery">The fraction of water recovered to the overflow; 1 - lost to the underflow.</param>
        public ClarifierParameters(string scenarioID, double tSSInOverFlow, double solidsRecovery, double waterLostToUnderflow,double waterRecovery) 
        {
            // The id is stored as given, with no check for null or empty.
            this.ScenarioID = scenarioID;
            // The overflow solids value is wrapped in the species type here, so callers pass a
            // plain number and the property exposes the typed value.
            this.TSSInOverFlow = new Species.TotalSuspendedSolids(tSSInOverFlow);
            this.SolidsRecovery = solidsRecovery;
            // The raw rate is taken in cubic meters per hour, so callers must pass that unit and
            // not an SI base rate.
            this.WaterLostToUnderflow = new Velrirel.Numerics.SI.VolumeRate(waterLostToUnderflow, Velrirel.Numerics.SI.VolumeRate.Subunit.cubic_meter_per_hour);
            // Water recovery is stored as given and is not derived from the underflow loss, so the
            // two values can disagree.
            this.WaterRecovery = waterRecovery;
        }
    }
}
