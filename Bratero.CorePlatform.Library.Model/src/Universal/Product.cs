/*
 * Pairs an integer ProductId, 0 when unset, with a Name string.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Product
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
    }
}
