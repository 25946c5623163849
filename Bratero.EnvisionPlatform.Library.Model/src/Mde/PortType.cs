using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Port Type
    /// </summary>
    public class PortType : PortTypeEntity
    {
        /// <summary>
        /// constructor
        /// </summary>
        public PortType()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="portTypeId">primary key</param>
        /// <param name="unitOpTypeId">holds unit operation type id</param>
        /// <param name="portName">holds port name</param>
        /// <param name="friendlyName">friendly name for port</param>
        public PortType(int portTypeId, int unitOpTypeId, string portName, string friendlyName) : base(portTypeId, unitOpTypeId, portName, friendlyName)
        {
        }
    }
}
