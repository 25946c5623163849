/*
 * A list of APIs to call, each with a name and inputs typed as object, so any input shape can be
 * carried.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public  class ApiTestingData
    {
        public List<ApiTest> Api { get; set; }

    }

    public class ApiTest
    {
        public string ApiName { get; set; }

        public object ApiInputs { get; set; }
    }

}
