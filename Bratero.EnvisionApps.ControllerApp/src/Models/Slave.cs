using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A loop's slave products as the configurator pages edit them, with the selection it had
    /// when loaded.
    /// </summary>
    public class Slave : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.Slave
    {
        public Slave()
        {
        }

        public Slave(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.Slave slave)
        {
            ControlLoopTypeProductList = slave.ControlLoopTypeProductList;
            OutputDeviceList = slave.OutputDeviceList;
            SelectedProductOutputDevices = slave.SelectedProductOutputDevices == null ? null : new List<ProductOutputDevice>(slave.SelectedProductOutputDevices);
            IsChanged = slave.IsChanged;
        }

        public List<ProductOutputDevice> OriginalValue { get; set; }
    }
}
