/*
 * Result of an API run: a total runtime string plus one ApiExecutionDuration per API, each with a
 * name and a duration, all kept as strings.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public  class ApiTestedData
    {

        public string totalRuntime { get; set; }
        public List<ApiExecutionDuration> Api { get; set; }

    }

    public class ApiExecutionDuration
    {
        public string ApiName { get; set; }
        public string Duration { get; set; }
    }
}
