namespace Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;


/// <summary>
/// Indicates the flow meter type
/// </summary>
public enum FlowMeterType
{
    /// <summary>
    /// These are single bits, 1, 2, 4 and 8, so meter types can be combined. None (0) means no bit
    /// is set.
    /// </summary>
    None = 0,
    AnalogFlow = (1 << 0),
    AnalogTemperature = (1 << 1),
    Digital = (1 << 2),
    EndnodeBoardRtd = (1 << 3)
}
