/*
 * Records one value for a Tag, where V is a nullable double. IsScaled defaults to true, so an
 * unscaled reading must set it to false explicitly.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Measurments
    {
        public string Tag { get; set; }
        public double? V { get; set; }
        public string T { get;set; }
        public string invalid { get; set; }
        public string MeasurementSource { get; set; }
        public bool IsScaled { get; set; } = true;
    }
}
