namespace Bratero.Modeling.UnitOperation.ClosedTank
{
    /// <summary>
    /// Calculation modes of the closed tank
    /// </summary>
    public enum ClosedTankCalculationMode
    {
        /// <summary>
        /// The default value is PressureDrop, which is 0.
        /// </summary>
        PressureDrop = 0,
        OutletPressure = 1,
    }
}
