/*
 * Product bound to a control loop, with its output and analog input tag names, and with live data
 * kept as text.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
    public class ControlLoopTypeProduct
    {
        public string ProductName { get; set; }
        public string OutputTagName { get; set; }
        public int ProductId { get; set; }
        public string LiveData { get; set; }
        public string AnalogInputTagName { get; set; }
        public string ProductNameCaption { get; set; }
    }
}
