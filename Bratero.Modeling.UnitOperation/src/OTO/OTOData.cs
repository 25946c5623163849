using System.Diagnostics.CodeAnalysis;
using Velrirel.Numerics.SI;


namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Input data for the OTO performance metrics, passed unchanged to every metric's CanRun and
    /// Solve call.
    /// </summary>
    public class OTOData : UnitOperationData
    {
        /// <summary>
        /// The constructor does no checks, so null temperatures, a null CLIO or a null offset are
        /// stored as given and left for each metric to handle.
        /// </summary>
        public OTOData(int unitOpID, Temperature temperatureIn, Temperature temperatureOut, Temperature exhaustTemperature, Temperature temperatureSim, double? clio, Time residenceTime,
            VolumeRate coolingWaterFlow, double? temperatureSimOffset)
            : base(unitOpID)
        {

            TemperatureIn = temperatureIn;
            TemperatureOut = temperatureOut;
            ExhaustTemperature = exhaustTemperature;
            TemperatureSim = temperatureSim;
            // CLIO and TemperatureSimOffset are nullable doubles rather than unit types, so a null
            // here means the value was not supplied.
            CLIO = clio;
            ResidenceTime = residenceTime;
            CoolingWaterFlow = coolingWaterFlow;
            TemperatureSimOffset = temperatureSimOffset;
        }

        /// <summary>
        /// Gets the incoming cooling water (CW) temperature (degF).
        /// </summary>
        public Temperature TemperatureIn { get; set; }

        /// <summary>
        /// Gets or sets the outgoing cooling water (CW) temperature (degF).
        /// This is the value in the UI field Tower Sump Temperature.
        /// </summary>
        public Temperature TemperatureOut { get; set; }

        /// <summary>
        /// Gets the exhaust temperature (degF).
        /// </summary>
        public Temperature ExhaustTemperature { get; set; }

        /// <summary>
        /// Gets the simulation temperature.
        /// </summary>
        public Temperature TemperatureSim { get; set; }

        /// <summary>
        ///  Gets the CLIO set from OTO
        /// </summary>
        public double? CLIO { get; set; }

        /// <summary>
        /// Gets the residence time in the sump (hours)
        /// </summary>
        public Time ResidenceTime { get; set; }

        /// <summary>
        /// Gets the total cooling water flow rate
        /// </summary>
        public VolumeRate CoolingWaterFlow { get; set; }

        /// <summary>
        ///  Gets the temperature simulation offset from OTO
        /// </summary>
        public double? TemperatureSimOffset { get; set; }
    }
}
