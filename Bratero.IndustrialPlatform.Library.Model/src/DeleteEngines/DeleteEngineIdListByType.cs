/*
 * Collects, for one delete-engine item, related ids grouped by kind, each kind in its own list
 * that starts empty. The context point lists are asset, mapping location, building, floor and
 * physical area; the measurement instance lists are to, from, calculated and scale. Alongside the
 * lists it carries AssetMapMeasurementDeleteId, ParentDeleteItemId and a DeleteEngineItemType.
 * Every list has a read-only Concat companion that renders its ids as parenthesised groups joined
 * by commas, or an empty string when the list has no items. The Concat getters read each list's
 * Count directly, so the lists must stay non-null.
 */
using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines;

/// <summary>
/// DeleteEngineIdListByType
/// </summary>
public class DeleteEngineIdListByType
{
    /// <summary>
    /// AssetMapMeasurementDeleteId
    /// </summary>
    public long AssetMapMeasurementDeleteId { get; set; }

    /// <summary>
    /// ParentDeleteItemId
    /// </summary>
    public long ParentDeleteItemId { get; set; }

    /// <summary>
    /// DeleteEngineItemType
    /// </summary>
    public DeleteEngineItemType DeleteEngineItemType { get; set; }

    /// <summary>
    /// AssetCpIds
    /// </summary>
    public List<long> AssetCpIds { get; set; } = new List<long>();

    /// <summary>
    /// MappingLocationCpIds
    /// </summary>
    public List<long> MappingLocationCpIds { get; set; } = new List<long>();

    /// <summary>
    /// ToMeasurementInstanceIds
    /// </summary>
    public List<long> ToMeasurementInstanceIds { get; set; } = new List<long>();

    /// <summary>
    /// FromMeasurementInstanceIds
    /// </summary>
    public List<long> FromMeasurementInstanceIds { get; set; } = new List<long>();

    /// <summary>
    /// CalcMeasurementInstanceIds
    /// </summary>
    public List<long> CalcMeasurementInstanceIds { get; set; } = new List<long>();

    /// <summary>
    /// Starts empty like the other lists and is the only source for
    /// ConcatMeasurementInstanceScaleIds.
    /// </summary>
    public List<long> MeasurementInstanceScaleIds { get; set; } = new List<long>();

    /// <summary>
    /// BuildingCpIds
    /// </summary>
    public List<long> BuildingCpIds { get; set; } = new List<long>();

    /// <summary>
    /// FloorCpIds
    /// </summary>
    public List<long> FloorCpIds { get; set; } = new List<long>();

    /// <summary>
    /// PhysicalAreaCpIds
    /// </summary>
    public List<long> PhysicalAreaCpIds { get; set; } = new List<long>();

    /// <summary>
    /// ConcatAssetCpIds
    /// </summary>
    public string ConcatAssetCpIds { get { return AssetCpIds.Count > 0 ? "(" + string.Join("),(", AssetCpIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatMappingLocationCpIds
    /// </summary>
    public string ConcatMappingLocationCpIds { get { return MappingLocationCpIds.Count > 0 ? "(" + string.Join("),(", MappingLocationCpIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatToMeasurementInstanceIds
    /// </summary>
    public string ConcatToMeasurementInstanceIds { get { return ToMeasurementInstanceIds.Count > 0 ? "(" + string.Join("),(", ToMeasurementInstanceIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatFromMeasurementInstanceIds
    /// </summary>
    public string ConcatFromMeasurementInstanceIds { get { return FromMeasurementInstanceIds.Count > 0 ? "(" + string.Join("),(", FromMeasurementInstanceIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatCalcMeasurementInstanceIds
    /// </summary>
    public string ConcatCalcMeasurementInstanceIds { get { return CalcMeasurementInstanceIds.Count > 0 ? "(" + string.Join("),(", CalcMeasurementInstanceIds) + ")" : string.Empty; } }

    /// <summary>
    /// Same pattern as the other Concat getters. For scale ids [12, 40], string.Join with "),("
    /// yields "12),(40", and the outer parentheses make "(12),(40)"; a single id 7 gives "(7)". An
    /// empty list returns string.Empty rather than "()", and a null list would throw when Count is
    /// read.
    /// </summary>
    public string ConcatMeasurementInstanceScaleIds { get { return MeasurementInstanceScaleIds.Count > 0 ? "(" + string.Join("),(", MeasurementInstanceScaleIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatBuildingCpIds
    /// </summary>
    public string ConcatBuildingCpIds { get { return BuildingCpIds.Count > 0 ? "(" + string.Join("),(", BuildingCpIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatFloorCpIds
    /// </summary>
    public string ConcatFloorCpIds { get { return FloorCpIds.Count > 0 ? "(" + string.Join("),(", FloorCpIds) + ")" : string.Empty; } }

    /// <summary>
    /// ConcatPhysicalAreaCpIds
    /// </summary>
    public string ConcatPhysicalAreaCpIds { get { return PhysicalAreaCpIds.Count > 0 ? "(" + string.Join("),(", PhysicalAreaCpIds) + ")" : string.Empty; } }
}
