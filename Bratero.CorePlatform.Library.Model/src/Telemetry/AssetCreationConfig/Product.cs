/*
 * Product attributes: identifiers, an optional density, package details and product state.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class Product
    {
        public IList<Identifier> Identifiers { get; set; }
        public Double? USDensity { get; set; }
        public String PackageDetails { get; set; }
        public String ProductState { get; set; }
    }

    
}
