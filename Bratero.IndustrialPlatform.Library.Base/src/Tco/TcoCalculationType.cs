namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of the TCO calculation to be used.
    /// </summary>
    public enum TcoCalculationType : short
    {
        /// <summary>
        /// The numeric
        /// </summary>
        Numeric = 0,

        /// <summary>
        /// The toggle enable
        /// </summary>
        ToggleEnable = 1,

        /// <summary>
        /// The link
        /// </summary>
        Link = 2,

        /// <summary>
        /// The validation
        /// </summary>
        Validation = 3,

        /// <summary>
        /// The total
        /// </summary>
        Total = 4,

        /// <summary>
        /// The difference
        /// </summary>
        Difference = 5,

        /// <summary>
        /// The division
        /// </summary>
        Division = 6,

        /// <summary>
        /// The units
        /// </summary>
        Units = 7,

        /// <summary>
        /// The multiplication
        /// </summary>
        Multiplication = 8,

        /// <summary>
        /// Sets the outputs' values even when they are calculated, and leaves their enabled state
        /// as it is
        /// </summary>
        ApplyEvenIfCalculated = 9,

        /// <summary>
        /// Enables (input 1) or disables (input 2) the outputs by the value of a type reading
        /// </summary>
        ApplyBasedOnType = 10
    }
}
