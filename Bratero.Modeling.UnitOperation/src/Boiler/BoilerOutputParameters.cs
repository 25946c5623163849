using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Boiler
{
    /// <summary>
    /// Boiler Output Parameters
    /// </summary>
    public class BoilerOutputParameters
    {
        /// <summary>
        /// Total CO2 emitted by boiler
        /// </summary>
        public MassRate CO2Emission { get; set; }
        /// <summary>
        /// Boiler will loss energy in the form of heat due to combustion of fuel 
        /// The energy loss can be calculated as mass rate of fuel times the heat lost due to combustion of fuel
        /// </summary>
        public Power EnergyLoss { get; set; }
        /// <summary>
        /// Enthalpy of feed water which increases during feed water pre-heat treatment of 
        /// economizer, deaerator and attemperator
        /// </summary>
        public SpecificEnthalpy FeedWaterEnthalpy { get; set; }
        /// <summary>
        /// Quantity of Fuel needed to deliver steam at pressure, temperature or enthalpy
        /// </summary>
        public Power FuelNeeded { get; set; }
        /// <summary>
        /// Mass rate of fuel needed to deliver steam at pressure, temperature or Enthalpy is calculated using calcualtion mode
        /// </summary>
        public MassRate FuelNeedByMassRate { get; set; }
        /// <summary>
        /// Volume rate of fuel needed to deliver steam at pressure, temperature or Enthalpy is calculated using calcualtion mode
        /// </summary>
        public VolumeRate FuelNeededByVolumeRate { get; set; }
        /// <summary>
        /// Saturated temperature of Steam based on delivered steam pressure
        /// </summary>
        public Temperature SteamSaturatedTemperature { get; set; }
        /// <summary>
        /// Convergence behavior will differ from one operating pressure and temperature to another 
        /// When superheat is smaller, the calculations for fuel can converge more slowly
        /// </summary>
        public TemperatureInterval SteamSuperheat { get; set; }
        /// <summary>
        /// Number of cycles of concentration
        /// </summary>
        public double Cycles { get; set; }
        /// <summary>
        /// Enthalpy of steam when steam is delivered at certain pressure and temperature is obtained from steam
        /// </summary>
        public SpecificEnthalpy SteamEnthalpy { get; set; }
    }
}
