namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact
{
    /// <summary>
    /// Enum for UnitsOfMeasure Preference Type
    /// </summary>
    public enum UnitsOfMeasurePreferenceType
    {
        /// <summary>
        /// Corporate Preference
        /// </summary>
        Corporate = 0,

        /// <summary>
        /// Personal Preference
        /// </summary>
        Personal = 1,
    }
}
