/*
 * Holds a slave device tag and Modbus protocol string, set through the properties or the
 * two-argument constructor.
 */
namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ModbusSlave
    {
        /// <summary>
        /// Default empty constructor.
        /// </summary>
		public ModbusSlave() { }

        /// <summary>
        /// Stores both arguments as given, without checks.
        /// </summary>
        public ModbusSlave(string slaveDeviceTag, string modbusProtocol) { 
             SlaveDeviceTag=slaveDeviceTag;
             ModbusProtocol =modbusProtocol;
        }

        public string SlaveDeviceTag {get;set;}
		public string ModbusProtocol { get; set;  }
	}
}
