namespace Bratero.Modeling.UnitOperation.ClosedLoopChiller
{
    /// <summary>
    /// Calculation modes of the closed loop chiller
    /// </summary>
    public enum ClosedLoopChillerCalculationMode
    {
        /// <summary>
        /// The default value is OutletTemperature, which is 0.
        /// </summary>
        OutletTemperature = 0,
        HeatAdded = 1,
        ClosedLoopHeatLoss = 2,
    }
}
