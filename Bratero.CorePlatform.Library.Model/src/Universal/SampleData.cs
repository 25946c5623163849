/*
 * Plain data holder that pairs an asset with a port, each with a type string, a subtype id and a
 * name, plus an integer Id.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class SampleData
    {
        public int Id { get; set; }
        public string AssetType { get; set; }
        public int AssetSubtypeId { get; set; }
        public string PortType { get; set; } 
        public int PortSubtypeId { get; set; }
        public string AssetName { get; set; } 
        public string PortName { get; set; } 

    }
}
