/*
 * Identifies a port by type id, an optional subtype id that may be null, and a subtype name; the
 * three-argument constructor sets all three as given.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqPortInfo
    {
        public int PortTypeId { get; set; }
        public int? PortSubTypeId { get; set; }
        public string PortSubTypeName { get; set; }

        public WqPortInfo()
        {
        }

        public WqPortInfo(int portTypeId, int? portSubTypeId, string portSubTypeName)
        {
            PortTypeId = portTypeId;
            PortSubTypeId = portSubTypeId;
            PortSubTypeName = portSubTypeName;
        }
    }
}
