/*
 * Describes one Stui by id, name, type id and type name, with its list of WqLimit entries; the ids
 * are nullable.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqStui
    {
        public long? StuiId { get; set; }
        public string StuiName { get; set; }
        public long? StuiTypeId { get; set; }
        public string StuiTypeName { get; set; }
        public List<WqLimit> Limits { get; set; }
    }
}
