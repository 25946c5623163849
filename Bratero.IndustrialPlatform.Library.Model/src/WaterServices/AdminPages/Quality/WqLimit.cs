/*
 * Holds one water-quality limit row for a measurement: low, high and target values with unit,
 * category, selection and calculation flags, classification and frequency. The constructor copies
 * its arguments and derives two display names from the ids, so NumberTypeName and
 * AssetClassificationName are fixed at construction; setting NumberTypeId or AssetClassificationId
 * afterwards does not refresh them.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.Graph.AssetProperties;
using Bratero.CorePlatform.Library.Base.Limits;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    /// <summary>
    /// Same shape and name resolution as the Safety limit; a change to one likely belongs in both.
    /// </summary>
    public class WqLimit
    {
        public string Condition { get; set; }
        public int? NumberTypeId { get; set; }
        public string? NumberTypeName { get; set; }
        public double? LowLimit { get; set; }
        public double? HighLimit { get; set; }
        public double? TargetLimit { get; set; }
        public string FrontEndUnit { get; set; }
        public string MeasurementCategory { get; set; }
        public bool IsSelected { get; set; }
        public bool IsUsedForCalculation { get; set; }
        public int? AssetClassificationId { get; set; }
        public string? AssetClassificationName { get; set; }
        public int? Frequency { get; set; }

        /// <summary>
        /// With no parameterless constructor, serializers must bind through this one by parameter
        /// name; the two name properties are not parameters and are always derived here.
        /// </summary>
        public WqLimit(string condition, int? numberTypeId, double? lowLimit, double? highLimit, double? targetLimit, string frontEndUnit, string measurementCategory, bool isSelected, bool isUsedForCalculation, int? assetClassificationId, int? frequency)
        {
            Condition = condition;
            NumberTypeId = numberTypeId;
            // Casting to NumberType? keeps a null id as a null enum, so a null id yields a null
            // NumberTypeName rather than a description.
            NumberType? numberType = numberTypeId != null ? (NumberType?)numberTypeId : null;
            // Any int casts to the enum, so an id with no named member still reaches
            // GetDescription.
            this.NumberTypeName = numberTypeId != null && numberType != null ? ((NumberType)numberType).GetDescription() : null;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            TargetLimit = targetLimit;
            FrontEndUnit = frontEndUnit;
            MeasurementCategory = measurementCategory;
            IsSelected = isSelected;
            IsUsedForCalculation = isUsedForCalculation;
            AssetClassificationId = assetClassificationId;
            // A null classification id likewise leaves AssetClassificationName null, while any
            // non-null int is cast and described.
            BoilerClassificationType? boilerClassificationType = assetClassificationId != null ? (BoilerClassificationType?)assetClassificationId : null;
            // Classification names always come from BoilerClassificationType.
            this.AssetClassificationName = assetClassificationId != null && boilerClassificationType != null ? ((BoilerClassificationType)boilerClassificationType).GetDescription() : null;
            Frequency = frequency;
        }
    }
}
