/*
 * A generic pairing of an id and a name for lookup lists.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Common
{
    public class ReferenceData
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
