namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding PortType details
    /// </summary>
    public class PortTypeEntity
    {
        /// <summary>
        /// Gets or sets the port type identifier.
        /// </summary>
        /// <value>
        /// The port type identifier.
        /// </value>
        public int PortTypeId { get; set; }
        /// <summary>
        /// Gets or sets the type of the unit op.
        /// </summary>
        /// <value>
        /// The type of the unit op.
        /// </value>
        public int UnitOpType { get; set; }
        /// <summary>
        /// Gets or sets the name of the friendly.
        /// </summary>
        /// <value>
        /// The name of the friendly.
        /// </value>
        public string FriendlyName { get; set; }

        /// <summary>
        /// Name of the Port
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PortTypeEntity"/> class.
        /// </summary>
        public PortTypeEntity()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PortTypeEntity"/> class.
        /// </summary>
        /// <param name="portTypeId">The port type identifier.</param>
        /// <param name="unitOpType">The unit op type</param>
        /// <param name="portName">Name of the port</param>
        /// <param name="friendlyName">The friendly name</param>
        public PortTypeEntity(int portTypeId, int unitOpType,  string portName, string friendlyName)
        {
            // Arguments come as port name then friendly name, the same order as the properties are
            // assigned.
            PortTypeId = portTypeId;
            UnitOpType = unitOpType;
            PortName = portName;
            // FriendlyName and PortName are separate strings; either may be null.
            FriendlyName = friendlyName;
        }
    }
}
