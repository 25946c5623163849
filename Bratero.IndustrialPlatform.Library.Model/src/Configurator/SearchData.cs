/*
 * Pairs an identifier with a display label, both set by the single constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurator
{
    public class SearchData
    {
        public String? Identifier { get; set; }
        public String? Label { get; set; }

        public SearchData(String identifier, String label)
        {
            Identifier = identifier;
            Label = label;

        }
    }
}
