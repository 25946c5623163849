/*
 * Groups corrosion configurations, each a metallurgy id and name plus a StuiId, under one string
 * Id.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model
{
    public class NgcCorrosion
    {
        public int MetallurgyId { get; set; }
        public string MetallurgyName { get; set; }
        public int StuiId { get; set; }

    }

    public class NgcCorrosionMap
    {
        public string Id { get; set; }
        public List<NgcCorrosion> Configurations { get; set; }
    }
}
