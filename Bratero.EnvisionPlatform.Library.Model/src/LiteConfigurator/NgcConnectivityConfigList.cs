namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    using System.Collections.Generic;

    /// <summary>
    /// NGC connectivity config list.
    /// </summary>
    public class NgcConnectivityConfigList
    {
        /// <summary>
        /// The parameterless constructor leaves both lists null, not empty. Code that enumerates
        /// them must check for null first.
        /// </summary>
        public NgcConnectivityConfigList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NgcConnectivityConfigList"/> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="networkInterfaceDetail">network interface detail.</param>
        /// <param name="modbusSlaveDetail">modbus slave detail.</param>
        public NgcConnectivityConfigList(string id, List<NetworkInterface> networkInterfaceDetail, List<ModbusSlave> modbusSlaveDetail)
        {
            // The lists passed in are stored by reference. Changes the caller makes to them
            // afterwards show through this object.
            this.Id = id;
            this.NetworkInterfaceDetail = networkInterfaceDetail;
            this.ModbusSlaveDetail = modbusSlaveDetail;
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the network interface detail.
        /// </summary>
        public List<NetworkInterface> NetworkInterfaceDetail
        {
            // This list may be null or empty; the type puts no limit on how many interfaces it
            // holds.
            get; set;
        }

        /// <summary>
        /// Gets or sets the modbus slave detail.
        /// </summary>
        public List<ModbusSlave> ModbusSlaveDetail
        {
            get; set;
        }
    }
}
