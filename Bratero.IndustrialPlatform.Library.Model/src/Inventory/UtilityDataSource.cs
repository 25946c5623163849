/*
 * Names a data source by its type string and a list of identifiers.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityDataSource
    {
        public IList<Identifier> Identifiers { get; set; }

        public string Type { get; set; }
    }
}
