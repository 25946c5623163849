/*
 * Names one system type together with a subtype id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqSystemType
    {
        public int SystemTypeId { get; set; }
        public int SystemSubTypeId { get; set; }
        public string SystemTypeName { get; set; }
    }
}
