/*
 * Carries one compliance task's frequency and its enabled flag as a result.
 */
namespace Bratero.CorePlatform.Library.Model.ComplianceService
{
    public class ComplianceFrequencyResult
    {
        public long TaskId { get; set; }
        public long TaskFrequency { get; set; }
        public bool IsEnabled { get; set; }
    }
}
