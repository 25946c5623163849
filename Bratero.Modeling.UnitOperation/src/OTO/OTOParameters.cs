using Bratero.Modeling.UnitOperation.CoolingTower;
using Velrirel.Numerics.SI;


namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Represents the parameters needed for the <see cref="OTOModel" />
    /// </summary>
    public class OTOParameters
    {
        #region Properties
        /// <summary>
        /// ID of makeup water stream or the stream with Inorganic water
        /// </summary>
        public string MakeupStreamId { get; private set; }

        /// <summary>
        /// Final ID of Inorganics treated water stream
        /// </summary>
        public string TreatedStreamId { get; private set; }

        /// <summary>
        /// Gets the ph-alkalinity curve
        /// </summary>
        public pHAlkalinityCurve pHAlkalinityCurve { get; private set; }

        /// <summary>
        /// Gets the outgoing cooling water (CW) temperature (degF) for the CT
        /// </summary>
        public Temperature TemperatureOut { get; private set; }

        /// <summary>
        /// Gets or Sets the Setpoint for control
        /// </summary>
        public phSetpoint Setpoint { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="OTOParameters"/>
        /// </summary>
        public OTOParameters(
            string makeupStreamId,
            string treatedStreamId,
            pHAlkalinityCurve phAlkalinityCurve,
            phSetpoint setpoint,
            Temperature temperatureOut)
        {
            // The values are stored without checks, so a null setpoint only fails later, when
            // OTOModel validates or solves.
            this.MakeupStreamId = makeupStreamId;
            this.TreatedStreamId = treatedStreamId;
            this.pHAlkalinityCurve = phAlkalinityCurve;
            this.Setpoint = setpoint;
            this.TemperatureOut = temperatureOut;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a deep copy of the OTO Parameters
        /// </summary>
        public OTOParameters DeepClone()
        {
            // Only this wrapper is new. The curve, the setpoint and the temperature are the same
            // references, so changing Setpoint.Value on a clone also changes the source.
            return new OTOParameters(
                this.MakeupStreamId,
                this.TreatedStreamId,
                this.pHAlkalinityCurve,
                this.Setpoint,
                this.TemperatureOut);
        }

        #endregion
    }
}
