namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// Model for Network Interface.
    /// </summary>
    public class NetworkInterface
    {
        /// <summary>
        /// The parameterless constructor leaves every property null; the class sets no defaults.
        /// Keep it public so serializers and object initializers can build an instance and fill it
        /// property by property.
        /// </summary>
        public NetworkInterface()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkInterface"/> class.
        /// </summary>
        /// <param name="intfEnabled">intf enabled.</param>
        /// <param name="controllerIp">controller ip.</param>
        /// <param name="subnetMask">subnet mask.</param>
        /// <param name="gatewayIp">gateway ip.</param>
        /// <param name="serialType">serial type.</param>
        /// <param name="networkFriendlyName">network friendly name.</param>
        /// <param name="slaveBlocked">slave blocked.</param>
        /// <param name="serialSlave">serial slave.</param>
        /// <param name="serialBlocked">serial blocked.</param>
        public NetworkInterface(bool? intfEnabled, string controllerIp, string subnetMask, string gatewayIp, string serialType, string networkFriendlyName, bool? slaveBlocked, bool? serialSlave, bool? serialBlocked)
        {
            // The constructor assigns each argument exactly as given. Nothing is validated or
            // parsed here, so an empty string or a malformed address is stored unchanged.
            this.IntfEnabled = intfEnabled;
            this.ControllerIp = controllerIp;
            this.SubnetMask = subnetMask;
            this.GatewayIp = gatewayIp;
            this.SerialType = serialType;
            this.NetworkFriendlyName = networkFriendlyName;
            // The bool? flags have three states: null means not recorded, which is a different
            // answer from false. Callers should not treat null as false unless they mean to.
            this.SlaveBlocked = slaveBlocked;
            this.SerialSlave = serialSlave;
            this.SerialBlocked = serialBlocked;
        }

        /// <summary>
        /// Gets or sets a value indicating whether intf enabled.
        /// </summary>
        public bool? IntfEnabled
        {
            // IntfEnabled is nullable like the other flags. When no value was supplied it stays
            // null.
            get; set;
        }

        /// <summary>
        /// Gets or sets the controller ip.
        /// </summary>
        public string ControllerIp
        {
            // ControllerIp, SubnetMask and GatewayIp are plain strings, so no address format is
            // enforced on them.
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
    }
}
