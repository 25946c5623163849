/*
 * Manual override settings for one loop output: override and value ids with names, a duration
 * split into hours, minutes and seconds, relay or analog output details, set point, sensor reading
 * and ratio. The nullable doubles keep an unset value apart from zero.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class ManualControl
  {
    public int ManualOverrideTypeId { get; set; }
    public string ManualOverrideTypeName { get; set; }
    public int ManualValueId { get; set; }
    public string ManualValueName { get; set; }
    public int Hour { get; set; }
    public int Minutes { get; set; }
    public int RelayTagSuffix { get; set; }
    public string RelayName { get; set; }
    public string OutputType { get; set; }
    public double? OutputValue { get; set; }
    public int Seconds { get; set; }
    public double? SetPoint { get; set; }
    public string InputName { get; set; }
    public double? CurrentSensorValue { get; set; }
    public string ProductName { get; set; }
    public double? Ratio { get; set; }
    public bool IsChanged { get; set; }
  }
}
