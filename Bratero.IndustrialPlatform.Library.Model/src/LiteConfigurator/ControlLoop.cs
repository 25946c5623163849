/*
 * Describes one control loop: its ids and names, status text, product detail, error message and
 * train info, all as plain settable properties.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class ControlLoop
  {

    public string Id { get; set; }
    public string Name { get; set; }

    public string MethodId { get; set; }
    public string MethodName { get; set; }
    public string Status { get; set; }
    public ControlLoopTypeProduct ProductDetail { get; set; }
    public string ErrorMessage { get; set; }

    public string TrainInfo { get; set; }
  }
}
