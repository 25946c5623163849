/*
 * Describes one product tank with an integer TankId and string class, product, name and volume.
 * TankVolume is text, so it must be parsed before any arithmetic.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ProductTanks
    {
        public string ControlId { get; set; }
        public int TankId { get; set; }
        public string ProductClass { get; set; }
        public string Product {  get; set; }
        public string TankName { get; set; }
        public string TankVolume { get; set; }
    }
}
