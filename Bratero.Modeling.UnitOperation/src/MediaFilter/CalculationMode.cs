namespace Bratero.Modeling.UnitOperation.MediaFilter
{
    /// <summary>
    /// Calculation modes of the media filter
    /// </summary>
    public enum CalculationMode
    {
        /// <summary>
        /// The default value is FiltrationRate, which is 0.
        /// </summary>
        FiltrationRate = 0,
        Dimensions = 1,
        EffluentTSS = 2,
    }
}
