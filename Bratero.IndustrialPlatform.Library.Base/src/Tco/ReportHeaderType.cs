namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the various report header used to build the report.
    /// </summary>
    public enum ReportHeaderType : short
    {
        /// <summary>
        /// Calculator type with Velrirel Water Logo option
        /// </summary>
        CalculatorTypeWithCybeDorLogo = 1,

        /// <summary>
        /// Calculator type with Bratero Logo option
        /// </summary>
        CalculatorTypeWithBrateroLogo,
    }
}
