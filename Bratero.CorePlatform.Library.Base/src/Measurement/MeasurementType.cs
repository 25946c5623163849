namespace Bratero.CorePlatform.Library.Base.Measurement
{
    public enum MeasurementType
    {
        /// <summary>
        /// The calculation types below differ in when the value is written.
        /// </summary>
        Incoming = 1, // Incoming data i.e. customer input data.
        /// <summary>
        /// Write the calculated value directly to the database when dependent parameter is available.
        /// </summary>
        StreamingCalculation = 2,
        /// <summary>
        /// Calculate the value for 1 min time window and write only one record
        /// </summary>
        OnTheFlyCalculation = 3
    }
}
