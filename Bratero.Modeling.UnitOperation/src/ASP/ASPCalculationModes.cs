namespace Bratero.Modeling.UnitOperation.ASP
{
    /// <summary>
    /// Calculation modes of the activated sludge process
    /// </summary>
    public enum ASPCalculationModes
    {
        /// <summary>
        /// The default value is EffluentSpecification, which is 0.
        /// </summary>
        EffluentSpecification = 0,
        OperatingData = 1,
    }
}
