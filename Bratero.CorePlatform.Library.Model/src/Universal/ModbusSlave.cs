/*
 * Names a slave device by tag together with its Modbus protocol string.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ModbusSlave
    {
        public string SlaveDeviceTag { get; set; }
        public string ModbusProtocol { get; set; }
    }
}
