namespace Bratero.Modeling.UnitOperation.DAF
{
    /// <summary>
    /// Calculation modes of the dissolved air flotation unit
    /// </summary>
    public enum DAFCalculationMode
    {
        /// <summary>
        /// The default value is HydraulicLoading, which is 0.
        /// </summary>
        HydraulicLoading = 0,
        TSSCaptureEfficiency = 1,
        EffluentTSS = 2,
        Dimensions = 3,
    }
}
