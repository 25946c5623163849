/*
 * Pairs a Type string with a ModelNo string; both start null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ApplicationTypeModelMap
    {
        public string Type { get; set; }
        public string ModelNo { get; set; }
    }
}
