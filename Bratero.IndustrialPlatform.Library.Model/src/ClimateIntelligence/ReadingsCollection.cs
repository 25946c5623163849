/*
 * Carries one reading for display alongside a recommendation: the recommendation instance, its
 * unit, the mapping location and its parent, the measured and recommended values, and computed
 * percent and difference values. Every numeric value is nullable, so an absent reading stays
 * distinct from zero.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Recommendation;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class ReadingsCollection
    {
        public RecommendationInstanceLite MeasurementDetail { get; set; }

        public bool IsChangeApplied { get; set; }

        public int? AnnotationCount { get; set; }

        public MeasurementUnit MeasurementUnit { get; set; }

        public ContextPointLite MappinglocationParent { get; set; }

        public ContextPointLite Mappinglocation { get; set; }

        public double? Value { get; set; }

        public double? RecommendationValue { get; set; }

        public double? CalculatedPercent { get; set; }

        public double? CalculatedDiffernceValue { get; set; }
    }
}
