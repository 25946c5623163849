namespace Bratero.IndustrialPlatform.Library.Base.Limits
{
    /// <summary>
    /// Defines the sequence of limit types used for upsert/insert and limit calculations.
    /// </summary>
    public enum MeasurementLimitSequenceType
    {
        /// <summary>
        /// Process Performance Limits
        /// </summary>
        Performance = 0,

        /// <summary>
        /// Process Health Limits
        /// </summary>
        Health,

        /// <summary>
        /// Process Master Limits
        /// </summary>
        Master,

        /// <summary>
        /// Process Controller limits.
        /// </summary>
        Controller,

        /// <summary>
        /// Process eData Performance Limits.
        /// </summary>
        Edata,

        /// <summary>
        /// Process LIMS Performance Limits.
        /// </summary>
        LIMS
    }
}
