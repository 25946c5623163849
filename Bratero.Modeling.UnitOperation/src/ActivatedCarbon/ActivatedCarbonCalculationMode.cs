namespace Bratero.Modeling.UnitOperation.ActivatedCarbon
{
    /// <summary>
    /// Calculation modes of the activated carbon filter
    /// </summary>
    public enum ActivatedCarbonCalculationMode
    {
        /// <summary>
        /// The calculated filtration rate sizes the diameter. Any other mode derives the rate from
        /// the given diameter.
        /// </summary>
        FiltrationRate = 0,
        Design = 1,
    }
}
