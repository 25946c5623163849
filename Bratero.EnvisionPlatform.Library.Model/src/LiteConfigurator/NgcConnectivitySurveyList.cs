namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// List NGC connectivity survey.
    /// </summary>
    public class NgcConnectivitySurveyList
    {
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        public string SerialNumber
        {
            // SerialNumber is the only field here that identifies the controller; the rest
            // describe its location, links and survey answers. The class declares no constructor,
            // so it has only the implicit parameterless one and every property starts null.
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether intf enabled.
        /// </summary>
        public bool? IntfEnabled
        {
            // The network and serial fields repeat those of NetworkInterface, flattened into one
            // row. Each row therefore carries at most one interface's settings.
            get; set;
        }

        /// <summary>
        /// Gets or sets the controller ip.
        /// </summary>
        public string ControllerIp
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the subnet mask.
        /// </summary>
        public string SubnetMask
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the gateway ip.
        /// </summary>
        public string GatewayIp
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the type of the serial.
        /// </summary>
        public string SerialType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the network friendly.
        /// </summary>
        public string NetworkFriendlyName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether slave blocked.
        /// </summary>
        public bool? SlaveBlocked
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether serial slave.
        /// </summary>
        public bool? SerialSlave
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether serial blocked.
        /// </summary>
        public bool? SerialBlocked
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the slave device tag.
        /// </summary>
        public string SlaveDeviceTag
        {
            // SlaveDeviceTag and ModbusProtocol are the fields here that share names with
            // ModbusSlave. That type's code is not shown.
            get; set;
        }

        /// <summary>
        /// Gets or sets the modbus protocol.
        /// </summary>
        public string ModbusProtocol
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the location full.
        /// </summary>
        public string LocationFullName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        public string SystemName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the district.
        /// </summary>
        public string District
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the territory.
        /// </summary>
        public string Territory
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the controller representative.
        /// </summary>
        public string ControllerRepresentative
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the customer network connected.
        /// </summary>
        public string CustomerNetworkConnected
        {
            // CustomerNetworkConnected is a string, while the connection flags that follow are
            // bool?. Compare it as text, not as a flag.
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is ethernet connected.
        /// </summary>
        public bool? IsEthernetConnected
        {
            // Each Is*Connected flag stands on its own. Several can be true together, and null
            // means no answer was given.
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is digital input connected.
        /// </summary>
        public bool? IsDigitalInputConnected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is analog output connected.
        /// </summary>
        public bool? IsAnalogOutputConnected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is analog input connected.
        /// </summary>
        public bool? IsAnalogInputConnected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is modbus tcp connected.
        /// </summary>
        public bool? IsModbusTcpConnected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is modbus485 connected.
        /// </summary>
        public bool? IsModbus485Connected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is modbus232 connected.
        /// </summary>
        public bool? IsModbus232Connected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is unknown connected.
        /// </summary>
        public bool? IsUnknownConnected
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is controller critical to customer ops.
        /// </summary>
        public bool? IsControllerCriticalToCustomerOps
        {
            // This criticality answer is nullable too. A survey can be saved before it is
            // answered.
            get; set;
        }

        /// <summary>
        /// Gets or sets the customer security review.
        /// </summary>
        public string CustomerSecurityReview
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the deletion reason.
        /// </summary>
        public string DeletionReason
        {
            // DeletionReason and OtherDeletionReason are separate free-text strings. Nothing here
            // ties one to the other.
            get; set;
        }

        /// <summary>
        /// Gets or sets the controller application.
        /// </summary>
        public string ControllerApplication
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the other deletion reason.
        /// </summary>
        public string OtherDeletionReason
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is dirty.
        /// </summary>
        public bool? IsDirty
        {
            // IsDirty, IsNew and NeedUserUpdate are state flags stored next to the survey answers.
            // Nothing in this class sets them, so whoever fills the row must keep them consistent.
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is new.
        /// </summary>
        public bool? IsNew
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the need user update.
        /// </summary>
        public bool? NeedUserUpdate
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the analog or digital.
        /// </summary>
        public bool? AnalogOrDigital
        {
            // The answers from here to InternetRemoteAccess are nullable yes/no values. An
            // unanswered question stays null rather than false.
            get; set;
        }

        /// <summary>
        /// Gets or sets the modbus to plc or dcs.
        /// </summary>
        public bool? ModbusToPlcOrDcs
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the modbus segregated.
        /// </summary>
        public bool? ModbusSegregated
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the modbus remote access.
        /// </summary>
        public bool? ModbusRemoteAccess
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the internet via customer.
        /// </summary>
        public bool? InternetViaCustomer
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the internet segregated.
        /// </summary>
        public bool? InternetSegregated
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the internet remote access.
        /// </summary>
        public bool? InternetRemoteAccess
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the contract in place.
        /// </summary>
        public string ContractInPlace
        {
            // ContractInPlace is a string, unlike the bool? answers around it.
            get; set;
        }
    }
}
