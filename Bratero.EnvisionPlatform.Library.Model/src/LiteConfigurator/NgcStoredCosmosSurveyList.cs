namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    using System.Collections.Generic;

    /// <summary>
    /// Stored NGC cosmos survey list.
    /// </summary>
    public class NgcStoredCosmosSurveyList
    {
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        public string SerialNumber
        {
            // This is the nested form of the survey. It holds the interface and Modbus detail as
            // lists, where NgcConnectivitySurveyList flattens one interface into each row.
            get; set;
        }

        /// <summary>
        /// Gets or sets the network interface detail.
        /// </summary>
        public List<NetworkInterface> NetworkInterfaceDetail
        {
            // Without a constructor this list starts null. A stored record with no interfaces may
            // deserialize to either null or an empty list.
            get; set;
        }

        /// <summary>
        /// Gets or sets the modbus slave detail.
        /// </summary>
        public List<ModbusSlave> ModbusSlaveDetail
        {
            // The Modbus detail has the same null-or-empty rule as the interface list.
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the location full.
        /// </summary>
        public string LocationFullName
        {
            // The location fields and survey answers from here down match
            // NgcConnectivitySurveyList name for name. Renaming one in only one of the two classes
            // breaks any copy that matches properties by name.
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
            // A null flag means no answer was recorded; false is a real answer of "not connected".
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
            // These state flags travel with the stored record. They are not recomputed when it is
            // read.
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
            // ContractInPlace is a string here too.
            get; set;
        }
    }
}
