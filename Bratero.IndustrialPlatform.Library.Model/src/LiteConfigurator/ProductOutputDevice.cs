/*
 * A product output device by product id and name, with a nullable ratio.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
    public class ProductOutputDevice
    {
        public int ProductId { get; set; }
        public string ProductOutputDeviceName { get; set; }
        public double? Ratio { get; set; }
    }
}
