namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// OBC connectivity survey list.
    /// </summary>
    public class ObcConnectivitySurveyList
    {
        /// <summary>
        /// Gets or sets the serail no.
        /// </summary>
        public string SerailNo
        {
            // SerailNo is spelled the same way as in ObcConnectivityConfigList so that
            // property-name mapping between the two still matches. This flattened OBC survey row
            // has no constructor, so every property starts null.
            get; set;
        }

        /// <summary>
        /// Gets or sets the dns.
        /// </summary>
        public string Dns
        {
            // The fields from here to ScadaMode repeat the OBC config fields without Id, all as
            // strings.
            get; set;
        }

        /// <summary>
        /// Gets or sets the setup ip.
        /// </summary>
        public string SetupIp
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the setup gt.
        /// </summary>
        public string SetupGt
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the dhcp.
        /// </summary>
        public string Dhcp
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the mail sender.
        /// </summary>
        public string MailSender
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the email server.
        /// </summary>
        public string EmailServer
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scada addr.
        /// </summary>
        public string ScadaAddr
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scada baud.
        /// </summary>
        public string ScadaBaud
        {
            // ScadaBaud is still a string in this class; nothing converts it.
            get; set;
        }

        /// <summary>
        /// Gets or sets the scada mode.
        /// </summary>
        public string ScadaMode
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the location full.
        /// </summary>
        public string LocationFullName
        {
            // The location and survey fields from here down match the other survey classes name
            // for name and type for type.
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
            // Each Is*Connected flag is an independent nullable answer. Several can be true at
            // once.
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
            // These record-state flags are stored with the row. This class does not update them.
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
            // The bool? answers through InternetRemoteAccess keep null, meaning unanswered, apart
            // from false.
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
            // ContractInPlace is a string, in line with the other survey classes.
            get; set;
        }
    }
}
