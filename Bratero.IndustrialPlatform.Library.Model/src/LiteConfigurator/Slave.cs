/*
 * The product output devices selected for a slave, with an IsChanged flag; the list starts null.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class Slave
  {
    public List<ProductOutputDevice> SelectedProductOutputDevices { get; set; }

    public bool IsChanged { get; set; }
  }
}
