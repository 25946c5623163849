/*
 * Carries one tagged value with an optional numeric value, nullable ids and descriptive strings.
 * Every member is a settable property, and the constructor does nothing.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class UniversalTag
    {
        public string Tag { get; set; }
        public double? V { get; set; }
        public int? RId { get; set; }
        public int? ScId { get; set; }
        public string U { get; set; }
        public string Name { get; set; }        
        public string T { get; set; }
        public string Comment { get; set; }
        public string MeasurementSource { get; set; }
        public UniversalTag()
        {
        }
    }
}
