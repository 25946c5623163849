namespace Bratero.IndustrialPlatform.Library.Base.SsdReport
{
    /// <summary>
    /// Enum for report status
    /// </summary>
    public enum ReportStatusType
    {
        /// <summary>
        /// The in process
        /// </summary>
        InProcess = 1,

        /// <summary>
        /// The completed
        /// </summary>
        Completed,

        /// <summary>
        /// the deleted
        /// </summary>
        Deleted
    }
}
