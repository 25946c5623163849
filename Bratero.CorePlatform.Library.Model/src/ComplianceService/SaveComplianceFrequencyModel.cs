/*
 * Request shapes for saving or updating compliance task frequencies under a corporate and country
 * context point. The save model carries an array of TaskDetail, while the update model carries
 * one. TaskDetail.IsEnabled is a long here, whereas ComplianceFrequencyResult uses a bool.
 */
namespace Bratero.CorePlatform.Library.Model.ComplianceService
{
    /// <summary>
    /// SaveComplianceFrequencyModel
    /// </summary>
    public class SaveComplianceFrequencyModel
    {
        public long CorporateContextPointId { get; set; }

        public long CountryContextPointId { get; set; }

        /// <summary>
        /// An array, so a single save request can cover many tasks; it is null unless set.
        /// </summary>
        public TaskDetail[] TaskDetails { get; set; }
    }

    /// <summary>
    /// UpdateComplianceFrequencyModel
    /// </summary>
    public class UpdateComplianceFrequencyModel
    {
        public long CorporateContextPointId { get; set; }

        public long CountryContextPointId { get; set; }

        public TaskDetail TaskDetails { get; set; }
    }

    /// <summary>
    /// TaskDetail
    /// </summary>
    public class TaskDetail
    {
        public long TaskId { get; set; }

        public long TaskFrequency { get; set; }

        public long IsEnabled { get; set; }
    }

}
