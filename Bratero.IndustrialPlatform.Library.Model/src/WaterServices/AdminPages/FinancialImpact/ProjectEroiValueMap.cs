/*
 * Groups ProjectEroiValue lists under two keys, NW and FNB, with a document Id.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class ProjectEroiValueMap
    {
        public string Id { get; set; }
        public List<ProjectEroiValue> NW { get; set; }
        public List<ProjectEroiValue> FNB { get; set; }
    }
}
