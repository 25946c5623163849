/*
 * Names a mapping location by its type and subtype ids and lists the KPI parameters tied to it.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class MappingLocationKpis
    {
        public int MappingLocationCpTypeId { get; set; }

        public int MappingLocationCpSubTypeId { get; set; }

        public string MappingLocationName { get; set; }

        public List<KpiParameter> Parameters { get; set; }
    }
}
