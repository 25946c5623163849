/*
 * Holds a system type id, subtype id and name; its only constructor sets nothing.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsSystemType
    {
        public int SystemTypeId { get; set; }        
        public int SystemSubTypeId { get; set; }
        public string SystemTypeName { get; set; }
        public WsSystemType()
        {
        }
    }
}
