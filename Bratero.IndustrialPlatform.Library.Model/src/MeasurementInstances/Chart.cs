namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

/// <summary>
/// Kind of chart a GraphParameters request asks for.
/// No caller names a member, so none is declared.
/// </summary>
public enum Chart
{
}
