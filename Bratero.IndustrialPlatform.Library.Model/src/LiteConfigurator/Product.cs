/*
 * A product id with its name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
    public class Product
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
    }
}
