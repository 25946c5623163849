namespace Bratero.IndustrialPlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Enum for type of event code getting generated from CGW when a user interacts on device
    /// </summary>
    public enum CgwAppEventCode
    {
        /// <summary>
        /// Code generated for battery voltage
        /// </summary>
        BatteryVoltage = 2,

        /// <summary>
        /// Code generated for analog voltage
        /// </summary>
        AnalogVoltage = 5,

        /// <summary>
        /// Code generated for analog current 4-20mA
        /// </summary>
        AnalogCurrentLoop = 6,

        /// <summary>
        /// Code generated for rtd adc value
        /// </summary>
        RtdAdcValue = 7,

        /// <summary>
        /// Code generated for board temperature
        /// </summary>
        BoardTemperature = 8,

        /// <summary>
        /// Code generated for digital count
        /// </summary>
        DigitalCount = 9
    }
}
