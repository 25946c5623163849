/*
 * Describes one safety limit: its condition, low, high and target values, unit, measurement
 * category, selection and calculation flags, frequency, and two classified ids with display names.
 * This single constructor is the only way to build an instance. It derives NumberTypeName and
 * AssetClassificationName from their ids through the GetDescription extension on the NumberType
 * and BoilerClassificationType enums.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.Graph.AssetProperties;
using Bratero.CorePlatform.Library.Base.Limits;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsLimit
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


        public WsLimit(string condition, int? numberTypeId, double? lowLimit, double? highLimit, double? targetLimit, string frontEndUnit, string measurementCategory, bool isSelected, bool isUsedForCalculation, int? assetClassificationId, int? frequency)
        {
            Condition = condition;
            NumberTypeId = numberTypeId;
            // Casting to NumberType? keeps a null id as a null enum instead of failing the cast.
            NumberType? numberType = numberTypeId != null ? (NumberType?)numberTypeId : null;
            // The name is set only when an id is given; a null id leaves it null. A non-null id is
            // cast even if no enum member has that value, and the description is then taken from
            // the cast value.
            this.NumberTypeName = numberTypeId != null && numberType != null ? ((NumberType)numberType).GetDescription() : null;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            TargetLimit = targetLimit;
            FrontEndUnit = frontEndUnit;
            MeasurementCategory = measurementCategory;
            IsSelected = isSelected;
            IsUsedForCalculation = isUsedForCalculation;
            AssetClassificationId = assetClassificationId;
            // Follows the number type pattern: a null assetClassificationId leaves
            // AssetClassificationName null; otherwise the id is read as a BoilerClassificationType
            // and its description stored.
            BoilerClassificationType? boilerClassificationType = assetClassificationId != null ? (BoilerClassificationType?)assetClassificationId : null;
            this.AssetClassificationName = assetClassificationId != null && boilerClassificationType != null ? ((BoilerClassificationType)boilerClassificationType).GetDescription() : null;
            Frequency = frequency;
        }
    }
}
