/*
 * Gathers what is configured for one measurement instance: its lite record, data-capture sub-unit,
 * option details, calculation maps and configuration, limits, attributes and a sample point name.
 * MeasurementReadingsCalculation pairs one of these with a list of readings.
 */
using Bratero.CorePlatform.Library.Model.EDataConfiguration;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.IndustrialPlatform.Library.Model.AssetHarvesters;
using Bratero.IndustrialPlatform.Library.Model.Limits;
using Bratero.IndustrialPlatforms.Library.Model.Measurements;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class MeasurementInstanceConfiguration
{
    public MeasurementInstanceLite          MeasurementInstanceLite             { get; set; }
    public DimensionalSubUnit               DataCaptureDimensionalSubUnit     { get; set; }
    public List<MeasurementOptionDetail>   MeasurementOptionDetails            { get; set; }
    public List<MeasurementInstanceCalculationMap> MeasurementInstanceCalculationMaps        { get; set; }
    public CalculationConfiguration         CalculationConfiguration { get; set; }
    /// <summary>
    /// Holds a single limit, while MeasurementLimits holds a list. The class initializes neither,
    /// so both start as null.
    /// </summary>
    public AssetLimitLite                   MeasurementLimit           { get; set; }
    public List<AssetLimitBaseLite>             MeasurementLimits           { get; set; }
    public List<MeasurementInstanceAttribute>                      Attributes                        { get; set; }
    public string EnvisionSamplePointName { get; set; }
}
