/*
 * Lists the values used for property bag entries, and its JsonConverter attribute hands JSON
 * serialization of this enum to StringConverter.
 */
namespace Bratero.CorePlatform.Library.Base.Telemetry.PropertyBag;

using System;
using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;

/// <summary>
/// Enum for PropertyBagValue
/// </summary>
[JsonConverter(typeof(StringConverter))]
public enum PropertyBagValue
{
    // Rollup Levels
    RollupLevel_PortMeasure,

    RollupLevel_Port,

    RollupLevel_AssetMeasure,

    RollupLevel_Asset,

    RollupLevel_Site,

    RollupLevel_CorporateAccount,

    AdvisoryType_Informational,

    AdvisorySubType_Compliance,

    AdvisorySubType_LegionellaRisk,

    RollupLevel_DataSource,

    RollupLevel_LegionellaGroup,

    Lims_Sample_Test,

    /// <summary>
    /// RollupLevel_Omni is 12, and the unprefixed members that follow take 13 to 19.
    /// </summary>
    RollupLevel_Omni,
    AssetMeasure,
    DataSource,
    Asset,
    Port,
    PortMeasure,
    Site,
    LegionellaGroup
}
