/*
 * Records a context point, its subtype and DAG, plus the int type of the point where the mapping
 * sits.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetPortMapping
    {
        public long DagContextPointId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public int MappingLocationContextPointType { get; set; }

        public AssetPortMapping() { }
    }

}
