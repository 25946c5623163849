/*
 * Wraps the inventory package code list given to the constructor, keeping that list instance
 * rather than a copy.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class PackageCodesModel
    {
        public List<InventoryPackageCode> InventoryPackageCodes { get; set; }    
        public PackageCodesModel(List<InventoryPackageCode> inventoryPackageCodes)
        {
            InventoryPackageCodes = inventoryPackageCodes;
        }    
    }
}
