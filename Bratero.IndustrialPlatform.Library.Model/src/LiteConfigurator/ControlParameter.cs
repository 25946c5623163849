/*
 * One configurable loop parameter whose value and bounds are strings, so numeric checks need
 * parsing; IsEnabled and IsChanged are plain flags set by callers.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class ControlParameter
  {
    public string ParameterName { get; set; }
    public string Caption { get; set; }
    public string Unit { get; set; }
    public string ParameterValue { get; set; }
    public string MinValue { get; set; }
    public string MaxValue { get; set; }
    public bool IsEnabled { get; set; }
    public string UOMName { get; set; }
    public string UOMSymbol { get; set; }
    public bool IsChanged { get; set; }
  }
}
