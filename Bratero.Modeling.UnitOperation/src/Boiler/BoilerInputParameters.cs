using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Boiler
{
    /// <summary>
    /// Boiler Input Parameters
    /// </summary>
    public class BoilerInputParameters
    {
        /// <summary>
        /// Boiler deliver Steam at this pressure.
        /// </summary>
        public Pressure SteamPressure { get; set; }
        /// <summary>
        /// Steam quality is used to calculate Steam Enthalpy.
        /// </summary>
        public Percentage SteamQuality { get; set; }
        /// <summary>
        /// Temperature of the Steam which is delivered by the boiler.
        /// SteamTemperature is used to calcualte Steam superheat.
        /// </summary>
        public Temperature SteamTemperature { get; set; }
        /// <summary>
        /// Number of time boiler water is concentrated over the feed water, boiler water cycles 
        /// is the ratio of concentration of species in boiler water to that of species concentration in feed water
        /// </summary>
        public double Cycles { get; set; }
        /// <summary>
        /// Boiler Efficiency is used to calculate the amount of fuel that is needed to produce the steam at 
        /// delivered pressure and enthalpy
        /// </summary>
        public Percentage BoilerEfficiency { get; set; }
        // User should pass any one from the fuel properties among HeatingValueByVolume,HeatingValueByMass or CO2EmissionFactor
        /// <summary>
        /// User should pass any one from the fuel properties among HeatingValueByVolume,HeatingValueByMass or CO2EmissionFactor
        /// </summary>
        public EnergyDensity HeatingValueByVolume { get; set; }
        /// <summary>
        /// User should pass any one from the fuel properties among HeatingValueByVolume,HeatingValueByMass or CO2EmissionFactor
        /// </summary>
        public SpecificEnthalpy HeatingValueByMass { get; set; }
        /// <summary>
        /// User should pass any one from the fuel properties among HeatingValueByVolume,HeatingValueByMass or CO2EmissionFactor
        /// </summary>
        public EmissionFactor CO2EmissionFactor { get; set; }
    }
}
