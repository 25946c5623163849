/*
 * Names a stui entry by id, type id and type name, with an optional WsLimit list. Limits has no
 * initializer, so it is null after the parameterless constructor and may be null from the other
 * one.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsStui
    {
        public long? StuiId { get; set; }
        public long? StuiTypeId { get; set; }
        public string StuiTypeName { get; set; }
        public List<WsLimit>? Limits { get; set; }

        public WsStui()
        {
        }

        public WsStui(long? stuiId, long? stuiTypeId, string stuiTypeName, List<WsLimit>? limits)
        {
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
            Limits = limits;
        }
    }
}
