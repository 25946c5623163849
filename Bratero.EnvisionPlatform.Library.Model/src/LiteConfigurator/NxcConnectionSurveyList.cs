namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// NxcConnectionSurveyList.
    /// </summary>
    public class NxcConnectionSurveyList
    {
        /// <summary>
        /// Gets or sets the serial no.
        /// </summary>
        public string SerialNo
        {
            // This is the flattened NXC survey row: the NXC connectivity fields followed by the
            // shared location and survey answers. It has no constructor, so every property starts
            // null.
            get; set;
        }

        /// <summary>
        /// Gets or sets the dns 1.
        /// </summary>
        public string Dns1
        {
            // The fields from here to Conn match NxcConnectivityConfigList except that Id is left
            // out. A copy by property name carries them across and ignores Id.
            get; set;
        }

        /// <summary>
        /// Gets or sets the dns 2.
        /// </summary>
        public string Dns2
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the gateway ip address 1.
        /// </summary>
        public string GatewayIpAddress1
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the gateway ip address 2.
        /// </summary>
        public string GatewayIpAddress2
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the pc ip address.
        /// </summary>
        public string PcIpAddress
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the primary server.
        /// </summary>
        public string PrimaryServer
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the secondary server.
        /// </summary>
        public string SecondaryServer
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the conn.
        /// </summary>
        public string Conn
        {
            // Conn is kept as the same untyped string as in the config list.
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the location full.
        /// </summary>
        public string LocationFullName
        {
            // The location and survey fields from here down keep the same names and types as in
            // the other survey classes. Shared code that maps by name depends on that.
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
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether is ethernet connected.
        /// </summary>
        public bool? IsEthernetConnected
        {
            // Each connection flag is independent. Null means no answer was recorded.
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
            // This criticality answer is nullable so that a partly filled survey can be kept.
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
            // IsDirty, IsNew and NeedUserUpdate carry record state, not survey answers. Nothing in
            // this class changes them.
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
            // The bool? answers through InternetRemoteAccess keep null separate from false.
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
            // ContractInPlace stays a string, as in the other survey classes.
            get; set;
        }
    }
}
