/*
 * One report row per API call, holding the service, the API name, the input context point by name
 * and id, and a duration kept as a string.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class ApiExcelReport
    {
        public string Service { get; set; }
        public string ApiName { get; set; }
        public string InputContextPointName { get; set; }
        public long InputContextPointId { get; set; }
        public string Duration { get; set; }
    }
}
