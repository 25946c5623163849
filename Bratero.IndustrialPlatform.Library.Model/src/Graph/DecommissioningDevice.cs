 /*
  * Identifies one device being decommissioned; only its name is required, and the other
  * identifiers may be null.
  */
 #nullable enable
namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class DecommissioningDevice
{
    public string DeviceName { get; set; } = null!;

    public string? SerialNumber { get; set; }

    public string? MacAddress { get; set; }

    public string? SimIccId { get; set; }
}
