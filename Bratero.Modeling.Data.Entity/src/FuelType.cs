namespace Bratero.Modeling.Data.Entity
{
    using Velrirel.Numerics.SI;

    /// <summary>
    /// Fuel record with efficiency, emissions, heating value and cost held as SI quantities. A fuel
    /// may be priced by volume, by mass or both; the missing basis is left as a default quantity.
    /// </summary>
    public class FuelType
    {
        /// <summary>
        ///     Gets or sets the string identifier for the type of fuel.
        /// </summary>
        public string Id { get; set; }
       

        /// <summary>
        ///     Gets or sets a textual description of the fuel type.
        /// </summary>
        public string Descripton { get; set; }


        /// <summary>
        ///     Gets the combustion efficiency of the fuel type.
        /// </summary>
        public Percentage CombustionEfficiency { get; set; }
        

        /// <summary>
        ///     Gets the CO2 emissions factor of the fuel type.
        /// </summary>
        public EmissionFactor CO2EmissionFactor { get; set; }
        

        /// <summary>
        ///     Gets the heating value of the fuel type by volume.
        /// </summary>
        public EnergyDensity HeatingValueOfFuelByVolume { get; set; }
        

        /// <summary>
        ///     Gets the typical fuel cost by volume.
        /// </summary>
        public ReciprocalVolume FuelCostByVolume { get; set; }


        /// <summary>
        ///     Gets the heating value of the fuel type by mass.
        /// </summary>
        public SpecificEnthalpy HeatingValueOfFuelByMass { get; set; }


        /// <summary>
        ///     Gets the typical fuel cost by mass.
        /// </summary>
        public ReciprocalMass FuelCostByMass { get; set; }

        public FuelType()
        {
        }

        /// <summary>
        /// All numbers are taken in the base subunit of their quantity type, so callers must
        /// convert before passing them in.
        /// </summary>
        public FuelType(
            string id, 
            string description, 
            double efficiency, 
            double emissionFactor, 
            double? heatingValueByVolume, 
            double? fuelCostByVolume, 
            double? heatingValueByMass, 
            double? fuelCostByMass)
        {
            this.Id = id;
            this.Descripton = description;
            this.CombustionEfficiency = new Percentage(efficiency, Percentage.Subunit.ratio);
            this.CO2EmissionFactor = new EmissionFactor(emissionFactor, EmissionFactor.Subunit.kilogram_per_joule);
            // A null heating value or cost gives a default-constructed quantity rather than null,
            // so readers never meet a null property here.
            this.HeatingValueOfFuelByVolume = !heatingValueByVolume.HasValue ? new EnergyDensity() : new EnergyDensity(heatingValueByVolume.Value, EnergyDensity.Subunit.joule_per_cubic_meter);
            this.FuelCostByVolume = !fuelCostByVolume.HasValue ? new ReciprocalVolume() : new ReciprocalVolume(fuelCostByVolume.Value, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
            this.HeatingValueOfFuelByMass = !heatingValueByMass.HasValue ? new SpecificEnthalpy() : new SpecificEnthalpy(heatingValueByMass.Value, SpecificEnthalpy.Subunit.joule_per_kilogram);
            this.FuelCostByMass = !fuelCostByMass.HasValue ? new ReciprocalMass() : new ReciprocalMass(fuelCostByMass.Value, ReciprocalMass.Subunit.reciprocal_kilogram);

        }
    }
}
