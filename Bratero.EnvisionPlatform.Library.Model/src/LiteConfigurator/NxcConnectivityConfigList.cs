namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// NXC connectivity config list.
    /// </summary>
    public class NxcConnectivityConfigList
    {
        /// <summary>
        /// The parameterless constructor leaves all fields null, so serializers can fill the object
        /// one property at a time.
        /// </summary>
        public NxcConnectivityConfigList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NxcConnectivityConfigList"/> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="serialNo">serial no.</param>
        /// <param name="dns1">dns 1.</param>
        /// <param name="dns2">dns 2.</param>
        /// <param name="gatewayIpAddress1">gateway ip address 1.</param>
        /// <param name="gatewayIpAddress2">gateway ip address 2.</param>
        /// <param name="pcIpAddress">pc ip address.</param>
        /// <param name="primaryServer">primary server.</param>
        /// <param name="secondaryServer">secondary server.</param>
        /// <param name="conn">conn.</param>
        public NxcConnectivityConfigList(string id, string serialNo, string dns1, string dns2, string gatewayIpAddress1, string gatewayIpAddress2, string pcIpAddress, string primaryServer, string secondaryServer, string conn)
        {
            // All ten values are stored as strings, with no checks. That includes the DNS, gateway
            // and server addresses, so bad input is kept as given.
            this.Id = id;
            this.SerialNo = serialNo;
            // Dns1 and Dns2 are two separate slots; nothing requires the second one to be filled.
            this.Dns1 = dns1;
            this.Dns2 = dns2;
            // GatewayIpAddress1 and GatewayIpAddress2 are likewise independent, and either may be
            // null.
            this.GatewayIpAddress1 = gatewayIpAddress1;
            this.GatewayIpAddress2 = gatewayIpAddress2;
            this.PcIpAddress = pcIpAddress;
            this.PrimaryServer = primaryServer;
            this.SecondaryServer = secondaryServer;
            // Conn is stored as given. Do not guess what it means from the name alone.
            this.Conn = conn;
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id
        {
            // Id is a separate field from SerialNo, and nothing here makes them match.
            get; set;
        }

        /// <summary>
        /// Gets or sets the serial no.
        /// </summary>
        public string SerialNo
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the dns 1.
        /// </summary>
        public string Dns1
        {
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
            get; set;
        }
    }
}
