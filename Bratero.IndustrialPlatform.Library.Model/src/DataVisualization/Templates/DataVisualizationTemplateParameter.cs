/*
 * Describes one line in a chart template: a measurement with an optional Stui pair, a color, a
 * name, a conversion unit defaulting to an empty string, optional axis bounds, a fixed position,
 * and context point filters. RelatedContext names a related type, sub-type and relation type.
 */
using Bratero.IndustrialPlatform.Library.Base.DataVisualization;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Helper;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization.Templates;

/// <summary>
/// Model (POCO object) of DataVisualizationTemplateParameter.
/// </summary>
public class DataVisualizationTemplateParameter
{
    public int MeasurementId { get; set; }
    public short? StuiTypeId { get; set; }
    public int? StuiId { get; set; }
    /// <summary>
    /// System.Text.Json applies StringConverter to LineColor; Newtonsoft, used for these templates
    /// elsewhere, ignores this attribute.
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public DataVisualizationLineColor LineColor { get; set; }
    public string ParameterName { get; set; }
    public string ConversionUnit { get; set; } = "";
    public double? AxisLow { get; set; }
    public double? AxisHigh { get; set; }
    public short? FixedPositionOnChart { get; set; }
    public List<ContextPointType>? FromContextPointTypeIds { get; set; }
    public int? ContextPointTypeId { get; set; }
    public long? ContextPointSubTypeId { get; set; }

    /// <summary>
    /// Not initialized, so RelatedContext is null until assigned.
    /// </summary>
    public RelatedContext RelatedContext { get; set; }
}

/// <summary>
/// Model (POCO object) for Related Context.
/// </summary>
public class RelatedContext
{
    public int? ContextPointTypeId { get; set; }
    public long? ContextPointSubTypeId { get; set; }
    public RelationType? RelationTypeId { get; set; }
}
