namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the various report footer used to build the report.
    /// </summary>
    public enum ReportFooterType : short
    {
        /// <summary>
        /// Bratero copyright option
        /// </summary>
        BrateroCopyright = 1,
    }
}
